/*
 * Holds the settings for one touch pin: id, name, two sensitivity values, offset, DFS and anti-jam
 * choices, plus Modify and Wake flags. Every setter stores the value and passes the property name
 * to DoNotify. Numeric settings are kept as strings, and DataAnnotations Required and Range rules
 * check them when a validator runs. Of the three lists, only AntiJamSenceList gets entries here.
 */
using System;
using System.Collections.Generic;

namespace AlvaRix.Model
{
    /// <summary>
    /// touch 引脚
    /// </summary>
    public class TouchPinItem : AlvaRix.Common.NotifyBase
    {

        /// <summary>
        /// Fills AntiJamSenceList with the strings "2" through "7" in order. The field initializer
        /// has already run, so Add never hits null, and each new TouchPinItem gets its own six
        /// entries.
        /// </summary>
        public TouchPinItem() {

            AntiJamSenceList.Add("2");
            AntiJamSenceList.Add("3");
            AntiJamSenceList.Add("4");
            AntiJamSenceList.Add("5");
            AntiJamSenceList.Add("6");
            AntiJamSenceList.Add("7");
        }

        private int _id;
        public int Id
        {
            set
            {
                _id = value;
                DoNotify("Id");
            }
            get { return _id; }
        }

        private string _pinName;
        public string PinName
        {
            set
            {
                _pinName = value;
                DoNotify("PinName");
            }
            get { return _pinName; }
        }

        private bool _modify=false;
        public bool Modify
        {
            set
            {
                _modify = value;
                DoNotify("Modify");
            }
            get { return _modify; }
        }

        private string _sen;
        /// <summary>
        /// Range parses the string as an integer from 0 to 210 inclusive, so "210" passes and "211"
        /// fails; Range treats null or empty as valid, which is why Required sits beside it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Can't be null")]
        [System.ComponentModel.DataAnnotations.Range(0, 210, ErrorMessage = "Range:0~210")]
        public string Sen
        {
            set
            {
                _sen = value;
                DoNotify("Sen");
            }
            get { return _sen; }
        }

        private string _sen2;
        /// <summary>
        /// Uses the same pairing with a 12 to 100 band: "11" fails, while "12" and "100" pass.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Can't be null")]
        [System.ComponentModel.DataAnnotations.Range(12, 100, ErrorMessage = "Range:12~100")]
        public string Sen2
        {
            set
            {
                _sen2 = value;
                DoNotify("Sen2");
            }
            get
            {
                return _sen2;
            }
        }

        private bool _wake;
        public bool Wake
        {
            set
            {
                _wake = value;
                DoNotify("Wake");
            }
            get { return _wake; }
        }

        /// <summary>
        /// Starts empty and nothing here adds to it; an Add through the getter raises no DoNotify,
        /// and only replacing the whole list does.
        /// </summary>
        private List<string> _dfsList = new List<string>();

        public List<string> DfsList
        {
            set
            {
                _dfsList = value;
                DoNotify("DfsList");
            }
            get { return _dfsList; }
        }

        private string _setDfs;
        /// <summary>
        /// Nothing here checks that this value appears in DfsList.
        /// </summary>
        public string SetDfs
        {
            set
            {
                _setDfs = value;
                DoNotify("SetDfs");
            }
            get { return _setDfs; }
        }


        private List<string> _offestCList = new List<string>();
        public List<string> OffestCList
        {
            set
            {
                _offestCList = value;
                DoNotify("OffestCList");
            }
            get { return _offestCList; }
        }

        private string _setOffestC;

        public string SetOffestC
        {
            set
            {
                _setOffestC = value;
                DoNotify("SetOffestC");
            }
            get { return _setOffestC; }
        }

        private string _setOffestV;
        /// <summary>
        /// Allowed from 1 to 32, so "0" fails even though it is a whole number.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Can't be null")]
        [System.ComponentModel.DataAnnotations.Range(1, 32, ErrorMessage = "Range:1~32")]
        public string SetOffestV
        {
            set
            {
                _setOffestV = value;
                DoNotify("SetOffestV");
            }
            get { return _setOffestV; }
        }

        private bool _antiJamSence;

        /// <summary>
        /// This flag and SetAntiJamSence are separate fields, so setting the flag false leaves the
        /// chosen level unchanged.
        /// </summary>
        public bool AntiJamSence
        {
            set
            {
                _antiJamSence = value;
                DoNotify("AntiJamSence");
            }
            get { return _antiJamSence; }
        }


        private string _setAntiJamSence;
        public string SetAntiJamSence
        {
            set
            {
                _setAntiJamSence = value;
                DoNotify("SetAntiJamSence");
            }
            get { return _setAntiJamSence; }
        }

        /// <summary>
        /// Replacing this list through the setter discards the constructor's "2" to "7" entries.
        /// </summary>
        private List<string> _antiJamSenceList = new List<string>();

        public List<string> AntiJamSenceList
        {
            set
            {
                _antiJamSenceList = value;
                DoNotify("AntiJamSenceList");
            }
            get { return _antiJamSenceList; }
        }





    }
}
