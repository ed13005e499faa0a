/*
 * Holds one account's login and profile data as a mutable object with one unchecked property per
 * private field. Password stores and returns the text in mma exactly as given, and UserType is
 * free text, so this class does no check of roles or credentials.
 */
using System;

namespace Model
{
    public class UserAccount
    {//用户登录

        private String yhming;//用户名
        private String mma;//密码
        private String yhlxing;
        private String xhao;//学员编号
        private String xming;//学员姓名
        private String zy; //专业
        private String sshao;//所在的编号
        private String sjhao;//手机号

        public String Yhming
        {
            set { yhming = value; }
            get { return yhming; }
        }
        public String Password
        {
            set { mma = value; }
            get { return mma; }
        }
        public String UserType
        {
            set { yhlxing = value; }
            get { return yhlxing; }
        }
        public String StudentNo
        {
            set { xhao = value; }
            get { return xhao; }
        }
        public String Xming
        {
            set { xming = value; }
            get { return xming; }
        }
        public String Major
        {
            set { zy = value; }
            get { return zy; }
        }
        /// <summary>
        /// Sshao wraps sshao, the same name BorrowRecord uses for its copy of this value.
        /// </summary>
        public String Sshao
        {
            set { sshao = value; }
            get { return sshao; }
        }
        public String PhoneNumber
        {
            set { sjhao = value; }
            get { return sjhao; }
        }
    }
}
