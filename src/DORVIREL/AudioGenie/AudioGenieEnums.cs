using System;
using DORVIREL;

namespace DORVIREL.AudioGenie
{
    /// <summary>
    /// Standardisierte ID3v2-Framebezeichner
    /// </summary>
    public enum ID3V2FRAMES : int
    {
        /// <summary>
        /// Each ID packs four characters with the first in the highest byte and the last in the
        /// lowest byte. Stored little-endian, the bytes appear reversed, as in the comment. For
        /// example, 'TIT2' gives 0x54495432. All characters are below 0x80, so every value stays
        /// positive.
        /// </summary>
        ID3F_AENC = ((int)'C') + (((int)'N') * 0x100) + (((int)'E') * 0x10000) + (((int)'A') * 0x1000000),       // 'AENC' zu CNEA,
        ID3F_APIC = ((int)'C') + (((int)'I') * 0x100) + (((int)'P') * 0x10000) + (((int)'A') * 0x1000000),       // 'APIC' zu CIPA,
        ID3F_ASPI = ((int)'I') + (((int)'P') * 0x100) + (((int)'S') * 0x10000) + (((int)'A') * 0x1000000),       // 'ASPI' zu IPSA,
        ID3F_CHAP = ((int)'P') + (((int)'A') * 0x100) + (((int)'H') * 0x10000) + (((int)'C') * 0x1000000),       // 'CHAP' zu PAHC,
        ID3F_COMM = ((int)'M') + (((int)'M') * 0x100) + (((int)'O') * 0x10000) + (((int)'C') * 0x1000000),       // 'COMM' zu MMOC,
        ID3F_COMR = ((int)'R') + (((int)'M') * 0x100) + (((int)'O') * 0x10000) + (((int)'C') * 0x1000000),       // 'COMR' zu RMOC,
        ID3F_CTOC = ((int)'C') + (((int)'O') * 0x100) + (((int)'T') * 0x10000) + (((int)'C') * 0x1000000),       // 'CTOC' zu COTC,
        ID3F_ENCR = ((int)'R') + (((int)'C') * 0x100) + (((int)'N') * 0x10000) + (((int)'E') * 0x1000000),       // 'ENCR' zu RCNE,
        /// <summary>
        /// A digit is packed like a letter. '2' is 0x32 in the lowest byte.
        /// </summary>
        ID3F_EQU2 = ((int)'2') + (((int)'U') * 0x100) + (((int)'Q') * 0x10000) + (((int)'E') * 0x1000000),       // 'EQU2' zu 2UQE,
        ID3F_EQUA = ((int)'A') + (((int)'U') * 0x100) + (((int)'Q') * 0x10000) + (((int)'E') * 0x1000000),       // 'EQUA' zu AUQE,
        ID3F_ETCO = ((int)'O') + (((int)'C') * 0x100) + (((int)'T') * 0x10000) + (((int)'E') * 0x1000000),       // 'ETCO' zu OCTE,
        ID3F_GEOB = ((int)'B') + (((int)'O') * 0x100) + (((int)'E') * 0x10000) + (((int)'G') * 0x1000000),       // 'GEOB' zu BOEG,
        ID3F_GRID = ((int)'D') + (((int)'I') * 0x100) + (((int)'R') * 0x10000) + (((int)'G') * 0x1000000),       // 'GRID' zu DIRG,
        ID3F_IPLS = ((int)'S') + (((int)'L') * 0x100) + (((int)'P') * 0x10000) + (((int)'I') * 0x1000000),       // 'IPLS' zu SLPI,
        ID3F_LINK = ((int)'K') + (((int)'N') * 0x100) + (((int)'I') * 0x10000) + (((int)'L') * 0x1000000),       // 'LINK' zu KNIL,
        ID3F_MCDI = ((int)'I') + (((int)'D') * 0x100) + (((int)'C') * 0x10000) + (((int)'M') * 0x1000000),       // 'MCDI' zu IDCM,
        ID3F_MLLT = ((int)'T') + (((int)'L') * 0x100) + (((int)'L') * 0x10000) + (((int)'M') * 0x1000000),       // 'MLLT' zu TLLM,
        ID3F_OWNE = ((int)'E') + (((int)'N') * 0x100) + (((int)'W') * 0x10000) + (((int)'O') * 0x1000000),       // 'OWNE' zu ENWO,
        ID3F_PCNT = ((int)'T') + (((int)'N') * 0x100) + (((int)'C') * 0x10000) + (((int)'P') * 0x1000000),       // 'PCNT' zu TNCP,
        ID3F_POPM = ((int)'M') + (((int)'P') * 0x100) + (((int)'O') * 0x10000) + (((int)'P') * 0x1000000),       // 'POPM' zu MPOP,
        ID3F_POSS = ((int)'S') + (((int)'S') * 0x100) + (((int)'O') * 0x10000) + (((int)'P') * 0x1000000),       // 'POSS' zu SSOP,
        ID3F_PRIV = ((int)'V') + (((int)'I') * 0x100) + (((int)'R') * 0x10000) + (((int)'P') * 0x1000000),       // 'PRIV' zu VIRP,
        ID3F_RBUF = ((int)'F') + (((int)'U') * 0x100) + (((int)'B') * 0x10000) + (((int)'R') * 0x1000000),       // 'RBUF' zu FUBR,
        ID3F_RVA2 = ((int)'2') + (((int)'A') * 0x100) + (((int)'V') * 0x10000) + (((int)'R') * 0x1000000),       // 'RVA2' zu 2AVR,
        ID3F_RVAD = ((int)'D') + (((int)'A') * 0x100) + (((int)'V') * 0x10000) + (((int)'R') * 0x1000000),       // 'RVAD' zu DAVR,
        ID3F_RVRB = ((int)'B') + (((int)'R') * 0x100) + (((int)'V') * 0x10000) + (((int)'R') * 0x1000000),       // 'RVRB' zu BRVR,
        ID3F_SEEK = ((int)'K') + (((int)'E') * 0x100) + (((int)'E') * 0x10000) + (((int)'S') * 0x1000000),       // 'SEEK' zu KEES,
        ID3F_SIGN = ((int)'N') + (((int)'G') * 0x100) + (((int)'I') * 0x10000) + (((int)'S') * 0x1000000),       // 'SIGN' zu NGIS,
        ID3F_SYLT = ((int)'T') + (((int)'L') * 0x100) + (((int)'Y') * 0x10000) + (((int)'S') * 0x1000000),       // 'SYLT' zu TLYS,
        ID3F_SYTC = ((int)'C') + (((int)'T') * 0x100) + (((int)'Y') * 0x10000) + (((int)'S') * 0x1000000),       // 'SYTC' zu CTYS,
        ID3F_TALB = ((int)'B') + (((int)'L') * 0x100) + (((int)'A') * 0x10000) + (((int)'T') * 0x1000000),       // 'TALB' zu BLAT,
        ID3F_TBPM = ((int)'M') + (((int)'P') * 0x100) + (((int)'B') * 0x10000) + (((int)'T') * 0x1000000),       // 'TBPM' zu MPBT,
        ID3F_TCMP = ((int)'P') + (((int)'M') * 0x100) + (((int)'C') * 0x10000) + (((int)'T') * 0x1000000),       // 'TCMP' zu PMCT,
        ID3F_TCOM = ((int)'M') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'T') * 0x1000000),       // 'TCOM' zu MOCT,
        ID3F_TCON = ((int)'N') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'T') * 0x1000000),       // 'TCON' zu NOCT,
        ID3F_TCOP = ((int)'P') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'T') * 0x1000000),       // 'TCOP' zu POCT,
        ID3F_TDAT = ((int)'T') + (((int)'A') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDAT' zu TADT,
        ID3F_TDEN = ((int)'N') + (((int)'E') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDEN' zu NEDT,
        ID3F_TDLY = ((int)'Y') + (((int)'L') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDLY' zu YLDT,
        ID3F_TDOR = ((int)'R') + (((int)'O') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDOR' zu RODT,
        ID3F_TDRC = ((int)'C') + (((int)'R') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDRC' zu CRDT,
        ID3F_TDRL = ((int)'L') + (((int)'R') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDRL' zu LRDT,
        ID3F_TDTG = ((int)'G') + (((int)'T') * 0x100) + (((int)'D') * 0x10000) + (((int)'T') * 0x1000000),       // 'TDTG' zu GTDT,
        ID3F_TENC = ((int)'C') + (((int)'N') * 0x100) + (((int)'E') * 0x10000) + (((int)'T') * 0x1000000),       // 'TENC' zu CNET,
        ID3F_TEXT = ((int)'T') + (((int)'X') * 0x100) + (((int)'E') * 0x10000) + (((int)'T') * 0x1000000),       // 'TEXT' zu TXET,
        ID3F_TFLT = ((int)'T') + (((int)'L') * 0x100) + (((int)'F') * 0x10000) + (((int)'T') * 0x1000000),       // 'TFLT' zu TLFT,
        ID3F_TIME = ((int)'E') + (((int)'M') * 0x100) + (((int)'I') * 0x10000) + (((int)'T') * 0x1000000),       // 'TIME' zu EMIT,
        ID3F_TIPL = ((int)'L') + (((int)'P') * 0x100) + (((int)'I') * 0x10000) + (((int)'T') * 0x1000000),       // 'TIPL' zu LPIT,
        /// <summary>
        /// TIT1, TIT2 and TIT3 differ only in their lowest byte: 0x31, 0x32, 0x33.
        /// </summary>
        ID3F_TIT1 = ((int)'1') + (((int)'T') * 0x100) + (((int)'I') * 0x10000) + (((int)'T') * 0x1000000),       // 'TIT1' zu 1TIT,
        ID3F_TIT2 = ((int)'2') + (((int)'T') * 0x100) + (((int)'I') * 0x10000) + (((int)'T') * 0x1000000),       // 'TIT2' zu 2TIT,
        ID3F_TIT3 = ((int)'3') + (((int)'T') * 0x100) + (((int)'I') * 0x10000) + (((int)'T') * 0x1000000),       // 'TIT3' zu 3TIT,
        ID3F_TKEY = ((int)'Y') + (((int)'E') * 0x100) + (((int)'K') * 0x10000) + (((int)'T') * 0x1000000),       // 'TKEY' zu YEKT,
        ID3F_TLAN = ((int)'N') + (((int)'A') * 0x100) + (((int)'L') * 0x10000) + (((int)'T') * 0x1000000),       // 'TLAN' zu NALT,
        ID3F_TLEN = ((int)'N') + (((int)'E') * 0x100) + (((int)'L') * 0x10000) + (((int)'T') * 0x1000000),       // 'TLEN' zu NELT,
        ID3F_TMCL = ((int)'L') + (((int)'C') * 0x100) + (((int)'M') * 0x10000) + (((int)'T') * 0x1000000),       // 'TMCL' zu LCMT,
        ID3F_TMED = ((int)'D') + (((int)'E') * 0x100) + (((int)'M') * 0x10000) + (((int)'T') * 0x1000000),       // 'TMED' zu DEMT,
        ID3F_TMOO = ((int)'O') + (((int)'O') * 0x100) + (((int)'M') * 0x10000) + (((int)'T') * 0x1000000),       // 'TMOO' zu OOMT,
        ID3F_TOAL = ((int)'L') + (((int)'A') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TOAL' zu LAOT,
        ID3F_TOFN = ((int)'N') + (((int)'F') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TOFN' zu NFOT,
        ID3F_TOLY = ((int)'Y') + (((int)'L') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TOLY' zu YLOT,
        ID3F_TOPE = ((int)'E') + (((int)'P') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TOPE' zu EPOT,
        ID3F_TORY = ((int)'Y') + (((int)'R') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TORY' zu YROT,
        ID3F_TOWN = ((int)'N') + (((int)'W') * 0x100) + (((int)'O') * 0x10000) + (((int)'T') * 0x1000000),       // 'TOWN' zu NWOT,
        /// <summary>
        /// TPE1 to TPE4 differ only in the lowest byte, so the values run consecutively.
        /// </summary>
        ID3F_TPE1 = ((int)'1') + (((int)'E') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPE1' zu 1EPT,
        ID3F_TPE2 = ((int)'2') + (((int)'E') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPE2' zu 2EPT,
        ID3F_TPE3 = ((int)'3') + (((int)'E') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPE3' zu 3EPT,
        ID3F_TPE4 = ((int)'4') + (((int)'E') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPE4' zu 4EPT,
        ID3F_TPOS = ((int)'S') + (((int)'O') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPOS' zu SOPT,
        ID3F_TPRO = ((int)'O') + (((int)'R') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPRO' zu ORPT,
        ID3F_TPUB = ((int)'B') + (((int)'U') * 0x100) + (((int)'P') * 0x10000) + (((int)'T') * 0x1000000),       // 'TPUB' zu BUPT,
        ID3F_TRCK = ((int)'K') + (((int)'C') * 0x100) + (((int)'R') * 0x10000) + (((int)'T') * 0x1000000),       // 'TRCK' zu KCRT,
        ID3F_TRDA = ((int)'A') + (((int)'D') * 0x100) + (((int)'R') * 0x10000) + (((int)'T') * 0x1000000),       // 'TRDA' zu ADRT,
        ID3F_TRSN = ((int)'N') + (((int)'S') * 0x100) + (((int)'R') * 0x10000) + (((int)'T') * 0x1000000),       // 'TRSN' zu NSRT,
        ID3F_TRSO = ((int)'O') + (((int)'S') * 0x100) + (((int)'R') * 0x10000) + (((int)'T') * 0x1000000),       // 'TRSO' zu OSRT,
        ID3F_TSIZ = ((int)'Z') + (((int)'I') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSIZ' zu ZIST,
        ID3F_TSO2 = ((int)'2') + (((int)'O') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSO2' zu 2OST,
        ID3F_TSOA = ((int)'A') + (((int)'O') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSOA' zu AOST,
        ID3F_TSOC = ((int)'C') + (((int)'O') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSOC' zu COST,
        ID3F_TSOP = ((int)'P') + (((int)'O') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSOP' zu POST,
        ID3F_TSOT = ((int)'T') + (((int)'O') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSOT' zu TOST,
        ID3F_TSRC = ((int)'C') + (((int)'R') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSRC' zu CRST,
        ID3F_TSSE = ((int)'E') + (((int)'S') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSSE' zu ESST,
        /// <summary>
        /// 'TSST' reads the same reversed, so the comment shows the same four characters.
        /// </summary>
        ID3F_TSST = ((int)'T') + (((int)'S') * 0x100) + (((int)'S') * 0x10000) + (((int)'T') * 0x1000000),       // 'TSST' zu TSST,
        /// <summary>
        /// TXXX and WXXX share their three low bytes and differ only in the top byte, 'T' against
        /// 'W'.
        /// </summary>
        ID3F_TXXX = ((int)'X') + (((int)'X') * 0x100) + (((int)'X') * 0x10000) + (((int)'T') * 0x1000000),       // 'TXXX' zu XXXT,
        ID3F_TYER = ((int)'R') + (((int)'E') * 0x100) + (((int)'Y') * 0x10000) + (((int)'T') * 0x1000000),       // 'TYER' zu REYT,
        ID3F_UFID = ((int)'D') + (((int)'I') * 0x100) + (((int)'F') * 0x10000) + (((int)'U') * 0x1000000),       // 'UFID' zu DIFU,
        ID3F_USER = ((int)'R') + (((int)'E') * 0x100) + (((int)'S') * 0x10000) + (((int)'U') * 0x1000000),       // 'USER' zu RESU,
        ID3F_USLT = ((int)'T') + (((int)'L') * 0x100) + (((int)'S') * 0x10000) + (((int)'U') * 0x1000000),       // 'USLT' zu TLSU,
        ID3F_WCOM = ((int)'M') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'W') * 0x1000000),       // 'WCOM' zu MOCW,
        ID3F_WCOP = ((int)'P') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'W') * 0x1000000),       // 'WCOP' zu POCW,
        ID3F_WOAF = ((int)'F') + (((int)'A') * 0x100) + (((int)'O') * 0x10000) + (((int)'W') * 0x1000000),       // 'WOAF' zu FAOW,
        ID3F_WOAR = ((int)'R') + (((int)'A') * 0x100) + (((int)'O') * 0x10000) + (((int)'W') * 0x1000000),       // 'WOAR' zu RAOW,
        ID3F_WOAS = ((int)'S') + (((int)'A') * 0x100) + (((int)'O') * 0x10000) + (((int)'W') * 0x1000000),       // 'WOAS' zu SAOW,
        ID3F_WORS = ((int)'S') + (((int)'R') * 0x100) + (((int)'O') * 0x10000) + (((int)'W') * 0x1000000),       // 'WORS' zu SROW,
        ID3F_WPAY = ((int)'Y') + (((int)'A') * 0x100) + (((int)'P') * 0x10000) + (((int)'W') * 0x1000000),       // 'WPAY' zu YAPW,
        ID3F_WPUB = ((int)'B') + (((int)'U') * 0x100) + (((int)'P') * 0x10000) + (((int)'W') * 0x1000000),       // 'WPUB' zu BUPW,
        ID3F_WXXX = ((int)'X') + (((int)'X') * 0x100) + (((int)'X') * 0x10000) + (((int)'W') * 0x1000000)        // 'WXXX' zu XXXW
    }

    /// <summary>
    /// Standardisierte MP4FrameIdentifier
    /// </summary>
    public enum MP4FRAMES : int
    {
        /// <summary>
        /// Written as plain numbers. Names with the © sign have 0xA9 in the top byte, which sets
        /// the sign bit, so those values are negative. Names without it are positive.
        /// </summary>
        MP4_ALBUM = -1453233054, // ©alb
        MP4_ARTIST = -1455336876, // ©ART
        MP4_AUTHOR = -1453230732, // ©aut
        MP4_ALBUMARTIST = 1631670868, // aART
        MP4_BEATSPERMINUTE = 1953329263,  // tmpo
        MP4_CATEGORY = 1667331175, // catg
        /// <summary>
        /// No atom name is given beside this value.
        /// </summary>
        MP4_CDSETNUMBER = 543454059,
        MP4_DISCNUMBER = 1684632427, // disk
        MP4_COMMENT = -1453101708, // ©cmt
        /// <summary>
        /// Composer and warning share all but the lowest byte.
        /// </summary>
        MP4_COMPOSER = -1451789708, // ©wrt
        MP4_COMPILATION = 1668311404, // cpil
        /// <summary>
        /// MP4_DAY and MP4_CREATEDATE have the same value. Converting that value back to a name can
        /// yield either one.
        /// </summary>
        MP4_DAY = -1453039239, // ©day
        MP4_COPYRIGHT = -1453100935, // ©cpy
        MP4_CREATEDATE = -1453039239, // ©day
        MP4_DESCRIPTION = -1453038221, // ©des
        MP4_INFORMATION = -1452708250, // ©inf
        /// <summary>
        /// Director and disclaimer differ by 1, in the lowest byte only.
        /// </summary>
        MP4_DIRECTOR = -1453037198, // ©dir
        MP4_DISCLAIMER = -1453037197, // ©dis
        MP4_ENCODER = -1451987089, // ©too
        MP4_GROUPING = -1452838288, // ©grp
        MP4_KEYWORD = 1801812343, // keyw
        MP4_LYRICS = -1452508814, // ©lyr
        MP4_TITLE = -1452383891, // ©nam
        MP4_NETURL = -1451920788, // ©url
        /// <summary>
        /// Unlike the others, this value has no atom name given beside it.
        /// </summary>
        MP4_ORIGINALARTIST = 177665893,
        MP4_ORIGINALFORMAT = -1452905100, // ©fmt
        MP4_ORIGINALSOURCE = -1452051869, // ©src
        MP4_PERFORMER = -1452248474, // ©prf
        /// <summary>
        /// Producer and performer differ by 2, in the lowest byte only.
        /// </summary>
        MP4_PRODUCER = -1452248476, // ©prd
        MP4_RATING = 1918989413, // rate
        MP4_WARNING = -1451789714  // ©wrn
    }

    /// <summary>
    /// Bilddaten direkt oder als Dateinamen
    /// </summary>
    public enum PictureLink : short
    {
        /// <summary>
        /// Ich bekomme einen Dateinamen
        /// </summary>
        AS_FILENAME = -1,

        /// <summary>
        /// Ich bekomme/liefere ein Byte-array
        /// </summary>
        AS_PICTURE = 0
    }

    /// <summary>
    /// Mögliche Formate für Zeitstempel in synchronisierten Lyrics
    /// </summary>
    public enum SyncLyricTimeFormat : short
    {
        /// <summary>
        /// Ungültiges Format
        /// </summary>
        UNGUELTIG = -1,

        /// <summary>
        /// MPEGFramezählung ab dem Dateistart
        /// </summary>
        MPEGFRAMES = 1,

        /// <summary>
        /// Millisekunden ab dem Dateistart
        /// </summary>
        MILLISEKUNDEN = 2
    }

    /// <summary>
    /// Standardisierte Chunk-IDs
    /// </summary>
    public enum WAVFRAMES : int
    {
        /// <summary>
        /// Chunk IDs are packed the same way as the ID3 frames, first character in the highest
        /// byte. The values are always positive because every character is an uppercase ASCII
        /// letter.
        /// </summary>
        WAV_IARL = ((int)'L') + (((int)'R') * 0x100) + (((int)'A') * 0x10000) + (((int)'I') * 0x1000000),       // 'IARL' zu LRAI
        WAV_IART = ((int)'T') + (((int)'R') * 0x100) + (((int)'A') * 0x10000) + (((int)'I') * 0x1000000),       // 'IART' zu TRAI
        WAV_ICMS = ((int)'S') + (((int)'M') * 0x100) + (((int)'C') * 0x10000) + (((int)'I') * 0x1000000),       // 'ICMS' zu SMCI
        WAV_ICMT = ((int)'T') + (((int)'M') * 0x100) + (((int)'C') * 0x10000) + (((int)'I') * 0x1000000),       // 'ICMT' zu TMCI
        WAV_ICOP = ((int)'P') + (((int)'O') * 0x100) + (((int)'C') * 0x10000) + (((int)'I') * 0x1000000),       // 'ICOP' zu POCI
        WAV_ICRD = ((int)'D') + (((int)'R') * 0x100) + (((int)'C') * 0x10000) + (((int)'I') * 0x1000000),       // 'ICRD' zu DRCI
        WAV_ICRP = ((int)'P') + (((int)'R') * 0x100) + (((int)'C') * 0x10000) + (((int)'I') * 0x1000000),       // 'ICRP' zu PRCI
        /// <summary>
        /// Reversed, 'IDIM' reads as MIDI, which is a coincidence of the byte order only.
        /// </summary>
        WAV_IDIM = ((int)'M') + (((int)'I') * 0x100) + (((int)'D') * 0x10000) + (((int)'I') * 0x1000000),       // 'IDIM' zu MIDI
        WAV_IDPI = ((int)'I') + (((int)'P') * 0x100) + (((int)'D') * 0x10000) + (((int)'I') * 0x1000000),       // 'IDPI' zu IPDI
        WAV_IENG = ((int)'G') + (((int)'N') * 0x100) + (((int)'E') * 0x10000) + (((int)'I') * 0x1000000),       // 'IENG' zu GNEI
        WAV_IGNR = ((int)'R') + (((int)'N') * 0x100) + (((int)'G') * 0x10000) + (((int)'I') * 0x1000000),       // 'IGNR' zu RNGI
        WAV_IKEY = ((int)'Y') + (((int)'E') * 0x100) + (((int)'K') * 0x10000) + (((int)'I') * 0x1000000),       // 'IKEY' zu YEKI
        WAV_ILGT = ((int)'T') + (((int)'G') * 0x100) + (((int)'L') * 0x10000) + (((int)'I') * 0x1000000),       // 'ILGT' zu TGLI
        WAV_IMED = ((int)'D') + (((int)'E') * 0x100) + (((int)'M') * 0x10000) + (((int)'I') * 0x1000000),       // 'IMED' zu DEMI
        WAV_INAM = ((int)'M') + (((int)'A') * 0x100) + (((int)'N') * 0x10000) + (((int)'I') * 0x1000000),       // 'INAM' zu MANI
        WAV_IPLT = ((int)'T') + (((int)'L') * 0x100) + (((int)'P') * 0x10000) + (((int)'I') * 0x1000000),       // 'IPLT' zu TLPI
        WAV_IPRD = ((int)'D') + (((int)'R') * 0x100) + (((int)'P') * 0x10000) + (((int)'I') * 0x1000000),       // 'IPRD' zu DRPI
        WAV_IRTD = ((int)'D') + (((int)'T') * 0x100) + (((int)'R') * 0x10000) + (((int)'I') * 0x1000000),       // 'IRTD' zu DTRI
        WAV_ISBJ = ((int)'J') + (((int)'B') * 0x100) + (((int)'S') * 0x10000) + (((int)'I') * 0x1000000),       // 'ISBJ' zu JBSI
        WAV_ISFT = ((int)'T') + (((int)'F') * 0x100) + (((int)'S') * 0x10000) + (((int)'I') * 0x1000000),       // 'ISFT' zu TFSI
        WAV_ISHP = ((int)'P') + (((int)'H') * 0x100) + (((int)'S') * 0x10000) + (((int)'I') * 0x1000000),       // 'ISHP' zu PHSI
        WAV_ISRC = ((int)'C') + (((int)'R') * 0x100) + (((int)'S') * 0x10000) + (((int)'I') * 0x1000000),       // 'ISRC' zu CRSI
        WAV_ISRF = ((int)'F') + (((int)'R') * 0x100) + (((int)'S') * 0x10000) + (((int)'I') * 0x1000000),       // 'ISRF' zu FRSI
        WAV_ITCH = ((int)'H') + (((int)'C') * 0x100) + (((int)'T') * 0x10000) + (((int)'I') * 0x1000000),       // 'ITCH' zu HCTI
        WAV_ITRK = ((int)'K') + (((int)'R') * 0x100) + (((int)'T') * 0x10000) + (((int)'I') * 0x1000000)        // 'ITRK' zu KRTI
    }
}
