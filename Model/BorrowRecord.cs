using System;

namespace Model
{
   /// <summary>
   /// Holds copies of reader and book fields for one borrowing. No setter checks its value, so
   /// null, empty or duplicate text is stored as given.
   /// </summary>
   public class BorrowRecord
    {
        private String _xming;//学员姓名
        private String xhai; //学号
        private String yhming;//用户名
        private String sji;
        private String shai;
        private String sming;
        private DateTime jysjiang; //借阅时间
        private DateTime hssjiang;//还书时间
        private String sshai; //图书编号isbn
        private String zy; //专业

        public String Xming
        {
            set { _xming = value; }
            get { return _xming; }
        }
        public String ReaderCode
        {
            set { xhai = value; }
            get { return xhai; }
        }
        public String Yhming
        {
            set { yhming = value; }
            get { return yhming; }
        }
        public String ItemCode
        {
            set { sji = value; }
            get { return sji; }
        }
        public String Shai
        {
            set { shai = value; }
            get { return shai; }
        }
        public String Sming
        {
            set { sming = value; }
            get { return sming; }
        }
        /// <summary>
        /// BorrowDate is a DateTime value type, so it reads as DateTime.MinValue until it is
        /// assigned. Nothing here checks that it comes before Hssjiang.
        /// </summary>
        public DateTime BorrowDate
        {
            set { jysjiang = value; }
            get { return jysjiang; }
        }
        /// <summary>
        /// Hssjiang also defaults to DateTime.MinValue, not null. Any test for a book not yet
        /// returned has to compare against that value.
        /// </summary>
        public DateTime Hssjiang
        {
            set { hssjiang = value; }
            get { return hssjiang; }
        }

        public String Sshai
        {
            set { sshai = value; }
            get { return sshai; }
        }
        public String Major
        {
            set { zy = value; }
            get { return zy; }
        }
    }
}
