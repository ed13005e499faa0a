/*
 * Holds one book's data as a plain mutable object: each private field is exposed through a public
 * property with an unchecked get and set, so any value, including null, can be stored. Price and
 * Status are strings rather than numbers or enums, and only Rksjiang is a DateTime, which defaults
 * to DateTime.MinValue until set.
 */
using System;

namespace Model
{
   public class Book
    {//图书类
        private String sming;//书名
        private String shao; //书号
        private String zzhi;//作者
        private String cbshi;//出版社
        private String isbn; //图书编号isbn
        private String jge; //价格
        private DateTime rksjiang;//入库时间
        private String gnwzhi;//馆内位置
        private String yma;
        private String zti;
        private String ztai;//状态

        public String Sming
        {
            set { sming = value; }
            get { return sming; }
        }
        public String Shao
        {
            set { shao = value; }
            get { return shao; }
        }
        /// <summary>
        /// Several property names differ from their fields: Author reads and writes zzhi, Price
        /// jge, Location gnwzhi, Code yma, Subject zti, and Status ztai.
        /// </summary>
        public String Author
        {
            set { zzhi = value; }
            get { return zzhi; }
        }
        public String Cbshi
        {
            set { cbshi = value; }
            get { return cbshi; }
        }
        public String Isbn
        {
            set { isbn = value; }
            get { return isbn; }
        }
        public String Price
        {
            set { jge = value; }
            get { return jge; }
        }
        public DateTime Rksjiang
        {
            set { rksjiang = value; }
            get { return rksjiang; }
        }
        public String Location
        {
            set { gnwzhi = value; }
            get { return gnwzhi; }
        }
        public String Code
        {
            set { yma = value; }
            get { return yma; }
        }
        public String Subject
        {
            set { zti = value; }
            get { return zti; }
        }
        public String Status
        {
            set { ztai = value; }
            get { return ztai; }
        }
    }
}
