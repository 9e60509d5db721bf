/*
 * Declares a shared record holding a title, a length, flags and parallel arrays of names, values,
 * offsets and indexes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace Metadata
{
	/// <summary>
	/// StandardModule lets Visual Basic code use Tag without naming the class.
	/// </summary>
	[StandardModule]
    internal sealed class TagHelpers
    {
        public static TagRecord Tag;
 
        public struct TagRecord
        {
            public string Title;
            
            public int Length;
            
            public string[] Names;
            
            public short Flags;
            
            public string[] Values;
            
            public int[] Offsets;
            
            public short[] Indexes;
        }
    }
}
