/*
 * Holds one borrowing entry as a mutable object. It keeps its own copies of fields that
 * UserAccount and Book also carry, such as Yhming, StudentNo, Xming, Shao and Sming, rather than
 * references to those objects.
 */
using System;

namespace Model
{
   public class BorrowRecord
    {
        private String _xming;//学员姓名
        private String xhao; //学号
        private String yhming;//用户名
        private String sji;
        private String shao;
        private String sming;
        private DateTime jysjiang; //借阅时间
        private DateTime hssjiang;//还书时间
        private String sshao; //宿舍号
        private String zy; //专业

        public String Xming
        {
            set { _xming = value; }
            get { return _xming; }
        }
        /// <summary>
        /// Some property names differ from their fields: StudentNo wraps xhao, PhoneNumber sji,
        /// BorrowDate jysjiang, and Major zy.
        /// </summary>
        public String StudentNo
        {
            set { xhao = value; }
            get { return xhao; }
        }
        public String Yhming
        {
            set { yhming = value; }
            get { return yhming; }
        }
        public String PhoneNumber
        {
            set { sji = value; }
            get { return sji; }
        }
        public String Shao
        {
            set { shao = value; }
            get { return shao; }
        }
        public String Sming
        {
            set { sming = value; }
            get { return sming; }
        }
        public DateTime BorrowDate
        {
            set { jysjiang = value; }
            get { return jysjiang; }
        }
        /// <summary>
        /// Both dates default to DateTime.MinValue, so an unset Hssjiang cannot be told apart from
        /// one that was explicitly set to that value.
        /// </summary>
        public DateTime Hssjiang
        {
            set { hssjiang = value; }
            get { return hssjiang; }
        }

        public String Sshao
        {
            set { sshao = value; }
            get { return sshao; }
        }
        public String Major
        {
            set { zy = value; }
            get { return zy; }
        }
    }
}
