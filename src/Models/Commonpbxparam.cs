/*
 * Holds a flat set of settings as a serializable object that has a public parameterless
 * constructor. It has 50 text values, three flags and one nullable integer key, and each one sits
 * in a private field behind a plain get/set property. There is no logic in the class: setters
 * store whatever they are given, including null or empty strings, with no validation, trimming or
 * conversion. Even values whose names speak of hours, minutes, seconds or dates are stored as
 * text, so any code that reads them must parse them itself. Nothing here links one property to
 * another, so callers must keep related values consistent.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Commonpbxparam
    /// </summary>
    [Serializable]
    public class Commonpbxparam
    {
        /// <summary>
        /// Leaves every string null, each bool false and the ID null. Serializers and object
        /// initializers that build an empty instance and then set its properties depend on this
        /// constructor. If another constructor were added and this one removed, that way of
        /// creating the object would stop compiling or fail at run time.
        /// </summary>
        public Commonpbxparam()
        { }
        /// <summary>
        /// Because the class is marked [Serializable], formatter-based serialization writes these
        /// private fields by their names. Renaming a backing field such as _Target_location can
        /// therefore break reading data that was written under the old name, even when the public
        /// property name stays the same.
        /// </summary>
        private string _Target_location;
        public string Target_location
        {
            set { _Target_location = value; }
            get { return _Target_location; }
        }
        /// <summary>
        /// The property name is used exactly as spelled. Renaming it changes the public contract,
        /// so every caller that reads or writes it by name would have to change too.
        /// </summary>
        private string _Password_lacation;
        public string Password_lacation
        {
            set { _Password_lacation = value; }
            get { return _Password_lacation; }
        }
        private string _Repair_tag;
        public string Repair_tag
        {
            set { _Repair_tag = value; }
            get { return _Repair_tag; }
        }
        private string _Calloutnum_location;
        public string Calloutnum_location
        {
            set { _Calloutnum_location = value; }
            get { return _Calloutnum_location; }
        }
        private string _Calloutnum_tag;
        public string Calloutnum_tag
        {
            set { _Calloutnum_tag = value; }
            get { return _Calloutnum_tag; }
        }
        /// <summary>
        /// A plain bool, so it is false on a new instance and after deserializing data that has no
        /// value for it. It is not checked against Callin_tag or Callin_tag_location, and those can
        /// be set whatever this flag holds.
        /// </summary>
        private bool _Callin_bill;
        public bool Callin_bill
        {
            set { _Callin_bill = value; }
            get { return _Callin_bill; }
        }
        private string _Callin_tag_location;
        public string Callin_tag_location
        {
            set { _Callin_tag_location = value; }
            get { return _Callin_tag_location; }
        }
        private string _Callin_tag;
        public string Callin_tag
        {
            set { _Callin_tag = value; }
            get { return _Callin_tag; }
        }
        /// <summary>
        /// Follows the same pattern as Callin_bill. It starts false, and Callout_tag and
        /// Callout_tag_location are stored independently of it.
        /// </summary>
        private bool _Callout_bill;
        public bool Callout_bill
        {
            set { _Callout_bill = value; }
            get { return _Callout_bill; }
        }
        private string _Callout_tag_location;
        public string Callout_tag_location
        {
            set { _Callout_tag_location = value; }
            get { return _Callout_tag_location; }
        }
        /// <summary>
        /// Typed as a string rather than a number or a collection. Whatever it holds must be parsed
        /// by the reader, and null, empty or malformed text is stored unchanged.
        /// </summary>
        private string _Useless_rows;
        public string Useless_rows
        {
            set { _Useless_rows = value; }
            get { return _Useless_rows; }
        }
        private string _Callout_tag;
        public string Callout_tag
        {
            set { _Callout_tag = value; }
            get { return _Callout_tag; }
        }
        /// <summary>
        /// Also starts false. Inline_tag and Inline_tag_location are kept separately and are not
        /// cleared or checked when this flag changes.
        /// </summary>
        private bool _Inline_bill;
        public bool Inline_bill
        {
            set { _Inline_bill = value; }
            get { return _Inline_bill; }
        }
        private string _Inline_tag_location;
        public string Inline_tag_location
        {
            set { _Inline_tag_location = value; }
            get { return _Inline_tag_location; }
        }
        private string _Inline_tag;
        public string Inline_tag
        {
            set { _Inline_tag = value; }
            get { return _Inline_tag; }
        }
        private string _Out_Flash_tag_location;
        public string Out_Flash_tag_location
        {
            set { _Out_Flash_tag_location = value; }
            get { return _Out_Flash_tag_location; }
        }
        private string _Out_Flash_tag;
        public string Out_Flash_tag
        {
            set { _Out_Flash_tag = value; }
            get { return _Out_Flash_tag; }
        }
        private string _In_Flash_tag_location;
        public string In_Flash_tag_location
        {
            set { _In_Flash_tag_location = value; }
            get { return _In_Flash_tag_location; }
        }
        private string _In_Flash_tag;
        public string In_Flash_tag
        {
            set { _In_Flash_tag = value; }
            get { return _In_Flash_tag; }
        }
        private string _Out_Conference_tag_location;
        public string Out_Conference_tag_location
        {
            set { _Out_Conference_tag_location = value; }
            get { return _Out_Conference_tag_location; }
        }
        private string _Out_Conference_tag;
        public string Out_Conference_tag
        {
            set { _Out_Conference_tag = value; }
            get { return _Out_Conference_tag; }
        }
        private string _Callin_location;
        public string Callin_location
        {
            set { _Callin_location = value; }
            get { return _Callin_location; }
        }
        private string _In_Conference_tag_location;
        public string In_Conference_tag_location
        {
            set { _In_Conference_tag_location = value; }
            get { return _In_Conference_tag_location; }
        }
        private string _In_Conference_tag;
        public string In_Conference_tag
        {
            set { _In_Conference_tag = value; }
            get { return _In_Conference_tag; }
        }
        private string _Out_NotReceive_tag_location;
        public string Out_NotReceive_tag_location
        {
            set { _Out_NotReceive_tag_location = value; }
            get { return _Out_NotReceive_tag_location; }
        }
        private string _Out_NotReceive_tag;
        public string Out_NotReceive_tag
        {
            set { _Out_NotReceive_tag = value; }
            get { return _Out_NotReceive_tag; }
        }
        private string _In_NotReceive_tag_location;
        public string In_NotReceive_tag_location
        {
            set { _In_NotReceive_tag_location = value; }
            get { return _In_NotReceive_tag_location; }
        }
        private string _In_NotReceive_tag;
        public string In_NotReceive_tag
        {
            set { _In_NotReceive_tag = value; }
            get { return _In_NotReceive_tag; }
        }
        private string _Bill_id_location;
        public string Bill_id_location
        {
            set { _Bill_id_location = value; }
            get { return _Bill_id_location; }
        }
        /// <summary>
        /// Stored verbatim. No length limit, encoding or format is enforced here.
        /// </summary>
        private string _Feedback_str;
        public string Feedback_str
        {
            set { _Feedback_str = value; }
            get { return _Feedback_str; }
        }
        /// <summary>
        /// Year_location, Month_location and Day_location are separate strings with no range check.
        /// A missing or non-numeric value is accepted, and any error surfaces only where the text
        /// is parsed.
        /// </summary>
        private string _Year_location;
        public string Year_location
        {
            set { _Year_location = value; }
            get { return _Year_location; }
        }
        private string _Month_location;
        public string Month_location
        {
            set { _Month_location = value; }
            get { return _Month_location; }
        }
        private string _Callout_location;
        public string Callout_location
        {
            set { _Callout_location = value; }
            get { return _Callout_location; }
        }
        private string _Day_location;
        public string Day_location
        {
            set { _Day_location = value; }
            get { return _Day_location; }
        }
        /// <summary>
        /// The start time is split across four strings: hour, minute, second and the am/pm field.
        /// They are set one by one, and nothing ensures that all four are present together or that
        /// they agree with the matching End_* and Call_* values.
        /// </summary>
        private string _Start_hour_location;
        public string Start_hour_location
        {
            set { _Start_hour_location = value; }
            get { return _Start_hour_location; }
        }
        private string _Start_minute_location;
        public string Start_minute_location
        {
            set { _Start_minute_location = value; }
            get { return _Start_minute_location; }
        }
        private string _Start_second_location;
        public string Start_second_location
        {
            set { _Start_second_location = value; }
            get { return _Start_second_location; }
        }
        /// <summary>
        /// Matching this value against AmTag or PmTag is left to the caller. This class never
        /// compares them.
        /// </summary>
        private string _Start_ampm_location;
        public string Start_ampm_location
        {
            set { _Start_ampm_location = value; }
            get { return _Start_ampm_location; }
        }
        private string _End_hour_location;
        public string End_hour_location
        {
            set { _End_hour_location = value; }
            get { return _End_hour_location; }
        }
        private string _End_minute_location;
        public string End_minute_location
        {
            set { _End_minute_location = value; }
            get { return _End_minute_location; }
        }
        private string _End_second_location;
        public string End_second_location
        {
            set { _End_second_location = value; }
            get { return _End_second_location; }
        }
        private string _End_ampm_location;
        public string End_ampm_location
        {
            set { _End_ampm_location = value; }
            get { return _End_ampm_location; }
        }
        /// <summary>
        /// Call_hour_location, Call_minute_location and Call_second_location are three more
        /// independent strings. No total is computed from them here.
        /// </summary>
        private string _Call_hour_location;
        public string Call_hour_location
        {
            set { _Call_hour_location = value; }
            get { return _Call_hour_location; }
        }
        private string _Out_ext_location;
        public string Out_ext_location
        {
            set { _Out_ext_location = value; }
            get { return _Out_ext_location; }
        }
        private string _Call_minute_location;
        public string Call_minute_location
        {
            set { _Call_minute_location = value; }
            get { return _Call_minute_location; }
        }
        private string _Call_second_location;
        public string Call_second_location
        {
            set { _Call_second_location = value; }
            get { return _Call_second_location; }
        }
        /// <summary>
        /// Kept as text. Turning it into a number, and handling null, empty or non-numeric input
        /// such as "abc", is up to the reader.
        /// </summary>
        private string _Second_factor;
        public string Second_factor
        {
            set { _Second_factor = value; }
            get { return _Second_factor; }
        }
        /// <summary>
        /// AmTag and PmTag are not checked against each other. Both can be null, and they can even
        /// be equal, so code that tells morning from afternoon by comparing against them must
        /// handle those cases itself.
        /// </summary>
        private string _AmTag;
        public string AmTag
        {
            set { _AmTag = value; }
            get { return _AmTag; }
        }
        private string _PmTag;
        public string PmTag
        {
            set { _PmTag = value; }
            get { return _PmTag; }
        }
        private string _In_ext_location;
        public string In_ext_location
        {
            set { _In_ext_location = value; }
            get { return _In_ext_location; }
        }
        /// <summary>
        /// Out_Trunk_location and In_Trunk_location are separate strings. Setting one never affects
        /// the other, and the same holds for Out_ext_location and In_ext_location.
        /// </summary>
        private string _Out_Trunk_location;
        public string Out_Trunk_location
        {
            set { _Out_Trunk_location = value; }
            get { return _Out_Trunk_location; }
        }
        private string _In_Trunk_location;
        public string In_Trunk_location
        {
            set { _In_Trunk_location = value; }
            get { return _In_Trunk_location; }
        }
        private string _Inline_location;
        public string Inline_location
        {
            set { _Inline_location = value; }
            get { return _Inline_location; }
        }
        /// <summary>
        /// Nullable, so a new instance has no ID, and that is different from an ID of 0. Code must
        /// check HasValue before reading .Value, because reading .Value while it is null throws
        /// InvalidOperationException.
        /// </summary>
        private int? _CommonPbxParamID;
        public int? CommonPbxParamID
        {
            set { _CommonPbxParamID = value; }
            get { return _CommonPbxParamID; }
        }
    }
}
