/*
 * Holds a user name and an email, and each setter stores the value and then passes its property
 * name to DoNotify. The DataAnnotations attributes only describe rules, which take effect when a
 * validator reads them.
 */
using AlvaRix.Common;
using System.ComponentModel.DataAnnotations;

namespace AlvaRix.Model
{
    public class DataErrorInfoModel : NotifyBase
    {
        private string _userName;

        /// <summary>
        /// Required rejects null, empty or whitespace-only values; StringLength then needs 2 to 100
        /// characters, so "a" fails and "ab" passes.
        /// </summary>
        [Required(ErrorMessage = "用户名不能为空")]
        [StringLength(100, MinimumLength = 2, ErrorMessage = "最小长度为2")]
        public string UserName
        {
            set
            {
                _userName = value;
                DoNotify("UserName");
            }
            get
            {
                return _userName;
            }
        }


        private string _email;

        [Required(ErrorMessage = "邮箱名不能为空")]
        [StringLength(100, MinimumLength = 2, ErrorMessage = "最小长度为2")]
        [RegularExpression(@"^[A-Za-z0-9\u4e00-\u9fa5._+-]+@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$",
        ErrorMessage = "请填写正确的邮箱地址！")
        ]
        public string Email
        {
            set
            {
                _email = value;
                DoNotify("Email");
            }
            get
            {
                return _email;
            }
        }
    }
}
