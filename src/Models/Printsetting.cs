/*
 * Holds header and footer settings in a serializable object, each as content text, a font family
 * name, a size and a style. The header and footer groups are independent, and nothing is
 * validated.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Printsetting
    /// </summary>
    [Serializable]
    public class Printsetting
    {
        public Printsetting()
        { }
        private string _HeaderContent;
        public string HeaderContent
        {
            set { _HeaderContent = value; }
            get { return _HeaderContent; }
        }
        private string _HeaderFontfamily;
        public string HeaderFontfamily
        {
            set { _HeaderFontfamily = value; }
            get { return _HeaderFontfamily; }
        }
        /// <summary>
        /// HeaderFontsize is an int?, so a fractional size such as 10.5 cannot be stored. A size of
        /// 0, a negative size or null is accepted here and must be checked before a font is built
        /// from it.
        /// </summary>
        private int? _HeaderFontsize;
        public int? HeaderFontsize
        {
            set { _HeaderFontsize = value; }
            get { return _HeaderFontsize; }
        }
        /// <summary>
        /// Font style is a plain int? rather than a style enum, so any integer is kept; mapping it
        /// to an actual style is up to the reader.
        /// </summary>
        private int? _HeaderFontstyle;
        public int? HeaderFontstyle
        {
            set { _HeaderFontstyle = value; }
            get { return _HeaderFontstyle; }
        }
        private string _FooterContent;
        public string FooterContent
        {
            set { _FooterContent = value; }
            get { return _FooterContent; }
        }
        private string _FooterFontfamily;
        public string FooterFontfamily
        {
            set { _FooterFontfamily = value; }
            get { return _FooterFontfamily; }
        }
        private int? _FooterFontsize;
        public int? FooterFontsize
        {
            set { _FooterFontsize = value; }
            get { return _FooterFontsize; }
        }
        private int? _FooterFontstyle;
        public int? FooterFontstyle
        {
            set { _FooterFontstyle = value; }
            get { return _FooterFontstyle; }
        }
    }
}
