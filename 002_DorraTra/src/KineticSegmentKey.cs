/*
 * Plain data holder for one segment's layout, formatting, consolidation and audit values. It has
 * no methods, so any behaviour lives in the code that fills and reads it. The System import
 * supplies Guid and DateTimeOffset.
 */
using System;

namespace DorraTra
{
    public class KineticSegmentKey
    {
        public int SegmentID { get; set; }
        public string DimensionID { get; set; }
        public string Descr { get; set; }
        /// <summary>
        /// Length is a short, unlike the int numeric fields, so it tops out at 32767.
        /// </summary>
        public short Length { get; set; }
        public int Align { get; set; }
        public string FillCharacter { get; set; }
        public string PromptCharacter { get; set; }
        public string EditMask { get; set; }
        public int CaseConvert { get; set; }
        public bool Validate { get; set; }
        public bool AutoNumber { get; set; }
        public string Separator { get; set; }
        /// <summary>
        /// tstamp is held as a string and never parsed here.
        /// </summary>
        public string tstamp { get; set; }
        public Guid CreatedByID { get; set; }
        public string CreatedByScreenID { get; set; }
        /// <summary>
        /// DateTimeOffset stores the UTC offset together with the time.
        /// </summary>
        public DateTimeOffset CreatedDateTime { get; set; }
        public Guid LastModifiedByID { get; set; }
        public string LastModifiedByScreenID { get; set; }
        public DateTimeOffset LastModifiedDateTime { get; set; }
        public int ConsolOrder { get; set; }
        public int ConsolNumChar { get; set; }
        public bool IsCosted { get; set; }
        public string ParentDimensionID { get; set; }
        public string Inherited { get; set; }
        public bool IsOverrideForUI { get; set; }
    }
}
