/*
 * Builds report text in the shared reportBuilder. WriteRecords writes one line per data row, made
 * of the fields listed in FieldsDb in that table's order. WriteFileNames writes one name per
 * FilesDb row. Per-row values come from helpers for file version, owner, size, hashes and audio
 * tags; LoadAudioTags fills the shared Captions array just before a row's caption fields are read
 * from it. Both writers check IsCancelled before each row, apply the shared caseMode, and when
 * IsRegistered is false replace output from the sixth row on with looked-up text. The remaining
 * methods pad, trim, bracket, wrap or decrypt single strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DORVIREL.AudioGenie;

namespace DORVIREL;

public partial class frmMain : global::System.Windows.Forms.Form
{
        private void WriteRecords(global::System.Data.DataRow[] rows)
        {
            // Counts rows only while unregistered; a short is enough for the cut-off at 5.
            short count = default;
            bool Rec_b = true;
            int loopto = rows.Length - 1;
            for (int i = 0; i <= loopto; i++)
            {
                // Reset per row so no field text carries over into the next line.
                string Temp = string.Empty;
                // The cancel flag is checked only between rows, so lines already appended stay in
                // reportBuilder.
                if (IsCancelled)
                    break;
                // Tags are loaded at most once per row: the first FieldsDb entry that matches any
                // of the six names triggers the load, and the break stops further matches. Rows
                // whose field list names none of them leave Captions as the previous row set it.
                foreach (global::System.Data.DataRow r in FieldsDb.Rows)
                {
                    object fieldName = RuntimeHelpers.GetObjectValue(r[0]);
                    // The trailing false makes ConditionalCompareObjectEqual compare text in
                    // binary mode, so field names must match case exactly.
                    if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34250), false)
                        || Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34264), false)
                        || Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34280), false)
                        || Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34294), false)
                        || Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34306), false)
                        || Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34320), false))
                    {
                        LoadAudioTags(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34338)]));
                        break;
                    }
                }

                // Once count passes 5 it keeps growing, so every later row also gets the fixed
                // text. Example: rows 1 to 5 are written normally; rows 6 and on get the lookup
                // text plus MakeIndent(FieldsDb.Rows.Count - 2).
                if (IsRegistered == false)
                {
                    count = (short)(count + 1);
                    if (count > 5)
                    {
                        Temp = Resources2.StringLookup.GetString2(34358) + MakeIndent(FieldsDb.Rows.Count - 2) + Resources2.StringLookup.GetString2(34392);
                        Rec_b = false;
                    }
                }
                else
                {
                    Rec_b = true;
                }
                // When Rec_b is false, Temp keeps the fixed text and no field values are added.
                if (Rec_b)
                {
                    foreach (global::System.Data.DataRow r in FieldsDb.Rows)
                    {
                        object fieldName = RuntimeHelpers.GetObjectValue(r[0]);
                        if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34398), false))
                        {
                            // This field's value is wrapped in double quotes before its looked-up
                            // separator. Operators.AddObject and ConcatenateObject let the untyped
                            // cell value join the string.
                            Temp = Conversions.ToString(Operators.AddObject(Temp, Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject('"', rows[i][Resources2.StringLookup.GetString2(34420)]), '"'), Resources2.StringLookup.GetString2(34440))));
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34446), false))
                        {
                            // The cell is passed as an untyped object, so FormatFileSize receives
                            // whatever type the column holds.
                            Temp = Temp + Resources2.StringLookup.GetString2(34468) + FormatFileSize(RuntimeHelpers.GetObjectValue(rows[i][Resources2.StringLookup.GetString2(34474)])) + Resources2.StringLookup.GetString2(34486);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34494), false))
                        {
                            // This date uses the user-chosen dateFormat. The next date field uses
                            // a fixed format string instead.
                            DateTime DateTemp = Conversions.ToDate(rows[i][Resources2.StringLookup.GetString2(34516)]);
                            Temp = Temp + Resources2.StringLookup.GetString2(34536) + DateTemp.ToString(dateFormat) + Resources2.StringLookup.GetString2(34542);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34550), false))
                        {
                            // Conversions.ToDate throws if the cell cannot be read as a date, and
                            // nothing in this loop catches it.
                            DateTime DateTemp = Conversions.ToDate(rows[i][Resources2.StringLookup.GetString2(34572)]);
                            Temp = Temp + Resources2.StringLookup.GetString2(34592) + DateTemp.ToString(Resources2.StringLookup.GetString2(34598)) + Resources2.StringLookup.GetString2(34612);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34620), false))
                        {
                            // GetFileVersion gives a fixed 10-character value or an empty string,
                            // so this column keeps its width across rows.
                            Temp = Temp + Resources2.StringLookup.GetString2(34638) + GetFileVersion(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34644)])) + Resources2.StringLookup.GetString2(34664);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34672), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(34694) + GetFileProperty(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34700)])) + Resources2.StringLookup.GetString2(34720);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34728), false))
                        {
                            // GetFileOwner returns null on failure, and null joins the line as
                            // empty text.
                            Temp = Temp + Resources2.StringLookup.GetString2(34742) + GetFileOwner(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34748)])) + Resources2.StringLookup.GetString2(34768);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34776), false))
                        {
                            // The CRC32, MD5 and SHA1 fields each call their helper with the row's
                            // path every time the field is listed.
                            Temp = Temp + Resources2.StringLookup.GetString2(34790) + ComputeCrc32(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34796)])) + Resources2.StringLookup.GetString2(34816);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34824), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(34834) + GetMD5(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34840)])) + Resources2.StringLookup.GetString2(34860);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34868), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(34880) + ComputeSha1(Conversions.ToString(rows[i][Resources2.StringLookup.GetString2(34886)])) + Resources2.StringLookup.GetString2(34906);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34914), false))
                        {
                            // Captions[0] through [5] hold what LoadAudioTags stored for this row;
                            // each is empty when the extension did not match or the analysis threw
                            // before reaching it.
                            Temp = Temp + Resources2.StringLookup.GetString2(34928) + Captions[0] + Resources2.StringLookup.GetString2(34934);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34942), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(34958) + Captions[1] + Resources2.StringLookup.GetString2(34964);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(34972), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(34986) + Captions[2] + Resources2.StringLookup.GetString2(34992);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(35000), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(35012) + Captions[3] + Resources2.StringLookup.GetString2(35018);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(35026), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(35040) + Captions[4] + Resources2.StringLookup.GetString2(35046);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(35054), false))
                        {
                            Temp = Temp + Resources2.StringLookup.GetString2(35072) + Captions[5] + Resources2.StringLookup.GetString2(35078);
                        }
                    }
                }

                // Strings.Mid rejects a negative length, so Temp must hold at least one character
                // here. Each field adds a suffix, and the unregistered branch adds fixed text.
                reportBuilder.AppendLine(Strings.Mid(Temp, 1, Strings.Len(Temp) - 1));
            }
            return;
        }

        /// <summary>
        /// Writes one name per FilesDb row with the same cancel check and five-row cut-off as
        /// WriteRecords.
        /// </summary>
        private void WriteFileNames()
        {
            string _filename;
            short count = 0;
            int loopto = FilesDb.Rows.Count - 1;
            for (int i = 0; i <= loopto; i++)
            {
                if (IsCancelled)
                    break;
                _filename = Conversions.ToString(FilesDb.Rows[i][Resources2.StringLookup.GetString2(35086)]);
                // caseMode 1 is proper case, 2 is upper and 3 is lower; any other value leaves the
                // name as stored.
                if (caseMode == 1)
                {
                    _filename = Strings.StrConv(_filename, VbStrConv.ProperCase, 0);
                }
                if (caseMode == 2)
                {
                    _filename = Strings.UCase(_filename);
                }
                if (caseMode == 3)
                {
                    _filename = Strings.LCase(_filename);
                }
                // Example: unregistered, rows 1 to 5 show their names and every later row shows
                // the same looked-up text; the case conversion above is not applied to that text.
                if (IsRegistered == false)
                {
                    count = (short)(count + 1);
                    if (count > 5)
                    {
                        _filename = Resources2.StringLookup.GetString2(35098);
                    }
                }
                reportBuilder.AppendLine(_filename);
            }
            return;
        }

        /// <summary>
        /// Null or empty input returns "" before any cryptographic object is created, since
        /// Strings.Len treats null as length 0.
        /// </summary>
        private string DecryptValue(string s)
        {
            // Decryption code and key and vector
                if (Strings.Len(s) == 0)
                {
                    return "";
                }
                string text1 = s;         
                var rij = new RijndaelManaged();
                rij.Padding = PaddingMode.Zeros;
                rij.Mode = CipherMode.CBC;
                // Rijndael with 256-bit key and block sizes needs a 32-byte key and a 32-byte
                // vector, so the two looked-up strings must encode to exactly 32 ASCII bytes each,
                // or CreateDecryptor throws.
                rij.KeySize = 256;
                rij.BlockSize = 256;         
                byte[] key1 = Encoding.ASCII.GetBytes(Resources2.StringLookup.GetString2(35186));
                byte[] vector1 = Encoding.ASCII.GetBytes(Resources2.StringLookup.GetString2(35254));
                ICryptoTransform cryptTransform1 = rij.CreateDecryptor(key1, vector1);
                // Input must be valid base64, or Convert.FromBase64String throws; nothing here
                // catches it.
                byte[] cypher1 = Convert.FromBase64String(text1);
                // The buffer is one byte longer than the ciphertext. The single Read fills what it
                // returns, and the remaining bytes stay zero.
                byte[] plain1 = new byte[cypher1.Length + 1];
                var mStream1 = new MemoryStream(cypher1);         
                CryptoStream cs1 = new CryptoStream(mStream1, cryptTransform1, CryptoStreamMode.Read);         
                cs1.Read(plain1, 0, plain1.Length);    
                // Zero padding is not removed by the decryptor itself. The result is decoded as
                // ASCII, then every occurrence of a looked-up string is removed.
                return Encoding.ASCII.GetString(plain1).Replace(Resources2.StringLookup.GetString2(35322),"");
        }

        /// <summary>
        /// Appends count + 1 copies of a looked-up string and drops the last character. Example:
        /// count 2 gives three copies minus one character. Any negative count returns "".
        /// </summary>
        private string MakeIndent(int count)
        {
            if (count >= 0)
            {
                string indent = "";
                int loopto = count;
                for (int i = 0; i <= loopto; i++)
                {
                    indent = indent + Resources2.StringLookup.GetString2(35328);
                }
                return Strings.Mid(indent, 1, Strings.Len(indent) - 1);
            }
            return "";
        }   

        /// <summary>
        /// Clears all six captions first, so a non-matching extension leaves them empty instead of
        /// keeping the previous file's tags.
        /// </summary>
        private void LoadAudioTags(string filename)
        {   
                // The lowercased text after the last separator is compared with six looked-up
                // values; the comparison with = is ordinal, so lowercasing is what makes it
                // case-insensitive.
                string ext = Strings.LCase(GetNameAfterLastSeparator(filename));
                Captions[0] = "";
                Captions[1] = "";
                Captions[2] = "";
                Captions[3] = "";
                Captions[4] = "";
                Captions[5] = "";
                if (ext == Resources2.StringLookup.GetString2(35338)
                    || ext == Resources2.StringLookup.GetString2(35348)
                    || ext == Resources2.StringLookup.GetString2(35358)
                    || ext == Resources2.StringLookup.GetString2(35368)
                    || ext == Resources2.StringLookup.GetString2(35378)
                    || ext == Resources2.StringLookup.GetString2(35388))
                {
                            try
                            {
                                // SetPopupKey is called before every analysis. Captions are filled
                                // in order, so if a later getter throws, the earlier captions keep
                                // their values and the rest stay empty.
                                AudioGenie2.SetPopupKey(Resources2.StringLookup.GetString2(35398));
                                AudioGenie2.AUDIOAnalyzeFile(filename);
                                Captions[0] = AudioGenie2.AUDIOTitle;
                                Captions[1] = AudioGenie2.AUDIOArtist;
                                Captions[2] = AudioGenie2.AUDIOAlbum;
                                Captions[3] = AudioGenie2.AUDIOYear;
                                Captions[4] = AudioGenie2.AUDIOGenre;
                                Captions[5] = Conversions.ToString(AudioGenie2.AUDIOGetBitrate());
                            }
                            catch (Exception ex)
                            {
                                // Any exception from the audio library is recorded and cleared at
                                // once, so a bad file only produces empty captions.
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                }

            return;
        }

        /// <summary>
        /// Returns "" for other extensions or when reading version info throws. Otherwise the
        /// result is exactly 10 characters.
        /// </summary>
        private string GetFileVersion(string filename)
        {
                        string result2 = "";
                        try
                        {
                            string ext = Strings.LCase(GetNameAfterLastSeparator(filename));
                            if (ext == Resources2.StringLookup.GetString2(35434)
                                || ext == Resources2.StringLookup.GetString2(35444)
                                || ext == Resources2.StringLookup.GetString2(35454))
                            {
                                var fvi1 = FileVersionInfo.GetVersionInfo(filename);
                                result2 = fvi1.FileVersion;
                                // Longer versions are cut to their first 10 characters; shorter
                                // ones are left-padded with spaces. Example: "1.2.3" has 5
                                // characters, so it becomes 5 spaces plus "1.2.3". A null
                                // FileVersion has length 0 and yields 10 spaces.
                                if (Strings.Len(result2) > 10)
                                {
                                    result2 = Strings.Mid(result2, 1, 10);
                                }
                                else
                                {
                                    result2 = Strings.Space(10 - Strings.Len(fvi1.FileVersion)) + fvi1.FileVersion;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        return result2;
        }

        /// <summary>
        /// Returns the owner's account name without its domain, or null if either Win32 call fails.
        /// </summary>
        private static string GetFileOwner(string filePath)
        {
            IntPtr ownerSid = IntPtr.Zero;
            IntPtr unused = IntPtr.Zero;
            IntPtr securityDescriptor = IntPtr.Zero;
            // The two 1 arguments ask for a file object and its owner only. A nonzero return is a
            // Win32 error code, and no descriptor needs freeing in that case.
            if (GetNamedSecurityInfo(filePath, 1, 1, ref ownerSid, ref unused, ref unused, ref unused, ref securityDescriptor) != 0)
            {
                return null;
            }

            // Both name buffers hold 64 characters. A longer account or domain name makes
            // LookupAccountSid fail, and the method returns null instead of retrying with a larger
            // size.
            const int defaultSize = 64;
            int nameSize = defaultSize;
            int cchReferencedDomainName = defaultSize;
            int peUse = 0;
            var name = new StringBuilder(defaultSize);
            var domainName = new StringBuilder(defaultSize);
            int retVal = LookupAccountSid(null, ownerSid, name, ref nameSize, domainName, ref cchReferencedDomainName, ref peUse);
            // ownerSid points into the descriptor, so it is freed (FreeHGlobal is LocalFree) only
            // after the lookup.
            global::System.Runtime.InteropServices.Marshal.FreeHGlobal(securityDescriptor);
            if (retVal == 0)
            {
                return null;
            }

            return name.ToString();
        }

        /// <summary>
        /// Fits text to ActualLength columns and then applies caseMode. Example with width 10:
        /// "abc" becomes "abc" plus 7 spaces. A 12-character text keeps its first 7 characters plus
        /// a looked-up suffix.
        /// </summary>
        private object PadOrTrim(string text, int ActualLength)
        {
            string Temp = default;
            if (Strings.Len(text) > ActualLength)
            {
                // The trim branch needs ActualLength of at least 3, since Strings.Mid rejects a
                // negative length.
                Temp = Strings.Mid(text, 1, ActualLength - 3) + Resources2.StringLookup.GetString2(35644);
            }
            else
            {
                Temp = text + Strings.Space(ActualLength - Strings.Len(text));
            }
            // The case conversion runs after padding and trimming, so it also changes the
            // looked-up suffix.
            if (caseMode == 1)
            {
                Temp = Strings.StrConv(Temp, VbStrConv.ProperCase, 0);
            }
            if (caseMode == 2)
            {
                Temp = Strings.UCase(Temp);
            }
            if (caseMode == 3)
            {
                Temp = Strings.LCase(Temp);
            }

            return Temp;
        }

        /// <summary>
        /// Same fit as PadOrTrim, but a looked-up prefix comes before the text. The padding counts
        /// only the text, so the result is longer than ActualLength by the prefix length.
        /// </summary>
        private object FormatBracketed(string text, int ActualLength)
        {
            string Temp = default;
            if (Strings.Len(text) > ActualLength)
            {
                // Trimmed text gets a different looked-up suffix from the one PadOrTrim uses.
                Temp = Resources2.StringLookup.GetString2(35654) + Strings.Mid(text, 1, ActualLength - 3) + Resources2.StringLookup.GetString2(35660);
            }
            else
            {
                Temp = Resources2.StringLookup.GetString2(35670) + text + Strings.Space(ActualLength - Strings.Len(text));
            }

            if (caseMode == 1)
            {
                Temp = Strings.StrConv(Temp, VbStrConv.ProperCase, 0);
            }
            if (caseMode == 2)
            {
                Temp = Strings.UCase(Temp);
            }
            if (caseMode == 3)
            {
                Temp = Strings.LCase(Temp);
            }

            return Temp;
        }

        /// <summary>
        /// Unlike the two methods above, this one applies no caseMode. Short text is padded on the
        /// left to ActualLength, then followed by a looked-up suffix.
        /// </summary>
        private object FormatRightAligned(string text, int ActualLength)
        {
            if (Strings.Len(text) > ActualLength)
            {
                return Strings.Mid(text, 1, ActualLength - 3) + Resources2.StringLookup.GetString2(35676);
            }
            else
            {
                return Strings.Space(ActualLength - Strings.Len(text)) + text + Resources2.StringLookup.GetString2(35688);
            }
        }    

        /// <summary>
        /// Greedy word wrap. Every output line is padded to width, and each line, including the
        /// last, is followed by a looked-up terminator. Null or empty input returns "".
        /// </summary>
        private static string WrapText(string txt, int width)
        {
            string[] tmpString, newmsg;
            int Start;
            int counter, counter2;
            var newText = new List<string>();
            Start = 0;
            if (!string.IsNullOrEmpty(txt))
            {
                // Splitting on '\n' and '\r' separately turns "\r\n" into an empty piece. Empty
                // pieces add no line, so blank lines disappear.
                tmpString = txt.Split(new[] { '\n', '\r' });
                foreach (string str in tmpString)
                {
                    newmsg = str.Split(new[] { ' ' });
                    string currentLine = "";
                    foreach (string word in newmsg)
                    {
                        // Start counts one separator character when the line already has a word.
                        // Example with width 10: a 9-character line and a 5-character word give 9
                        // + 5 + 1 = 15 > 10, so the line is flushed first.
                        Start = currentLine.Length <= 0 ? 0 : 1;
                        if (currentLine.Length + word.Length + Start > width && !string.IsNullOrEmpty(currentLine))
                        {
                            newText.Add(currentLine.PadRight(width));
                            currentLine = "";
                        }
                        // Words that fit join the current line after a looked-up separator. Longer
                        // words go to the chunking branch below.
                        if (word.Length <= width)
                        {
                            if (string.IsNullOrEmpty(currentLine))
                            {
                                currentLine = word;
                            }
                            else
                            {
                                currentLine = currentLine + Resources2.StringLookup.GetString2(35694) + word;
                            }
                        }
                        else
                        {
                            // A word longer than width always starts on its own line, and its last
                            // chunk is added immediately, so the next word begins a new line.
                            if (!string.IsNullOrEmpty(currentLine))
                            {
                                newText.Add(currentLine.PadRight(width));
                                currentLine = "";
                            }
                            // Width must be positive, because the loop advances by width. Example
                            // with width 4 and a 10-character word: chunks at 0 and 4 are full,
                            // and the chunk at 8 has 2 characters padded to 4.
                            for (counter = 0; counter < word.Length; counter += width)
                            {
                                if (counter + width < word.Length)
                                {
                                    newText.Add(word.Substring(counter, width));
                                }
                                else
                                {
                                    newText.Add(word.Substring(counter).PadRight(width));
                                }
                            }
                        }
                    }
                    // Flushes the partial line left when a piece ends, so each source line ends on
                    // a line break.
                    if (!string.IsNullOrEmpty(currentLine))
                    {
                        newText.Add(currentLine.PadRight(width));
                    }
                }
            }
            string result = string.Empty;
            int loopto = newText.Count - 1;
            for (counter2 = 0; counter2 <= loopto; counter2++)
                result = result + newText[counter2] + Resources2.StringLookup.GetString2(35700);
            return result;
        }
}
