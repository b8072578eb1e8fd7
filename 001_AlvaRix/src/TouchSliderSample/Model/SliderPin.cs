/*
 * Describes one pin assigned to a draw slip, slip ring or touch key. It holds a numeric Id, an
 * order number, a Modify flag, the pin name, a sensitivity kept as a string, and a wake flag. Each
 * setter stores the value and then calls DoNotify.
 */
using AlvaRix.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace AlvaRix.TouchSliderSample.Model
{
    public class SliderPin : NotifyBase
    {
        private int _id;

        /// <summary>
        /// GetParameters derives this from PinName as the digits between index 2 and the first
        /// space, so "ab12 cd" gives 12.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                DoNotify("Id");
            }
        }

        private int _orderId;
        public int OrderId
        {
            get { return _orderId; }
            set
            {
                _orderId = value;
                DoNotify("OrderId");
            }
        }

        private bool _modify;
        public bool Modify
        {
            get { return _modify; }
            set
            {
                _modify = value;
                DoNotify("Modify");
            }
        }

        private string _pinName;
        public string PinName
        {
            get { return _pinName; }
            set
            {
                _pinName = value;
                DoNotify("PinName");
            }
        }
        /// <summary>
        /// Holds a number as text. Range converts it to an int and requires 10..255, and Required
        /// rejects empty text because Range lets empty text through.
        /// </summary>
        private string _sen;
        [Required(ErrorMessage = "Can't be empty")]
        [Range(10, 255, ErrorMessage = "Range:10~255")]
        public string Sen
        {
            get { return _sen; }
            set
            {
                _sen = value;
                DoNotify("Sen");
            }
        }

        private bool _wake;
        public bool Wake
        {
            get { return _wake; }
            set
            {
                _wake = value;
                DoNotify("Wake");
            }
        }
    }
}
