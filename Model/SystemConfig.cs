using System;

namespace Model
{
   /// <summary>
   /// All settings, including RunTime and the three prize values, are strings. Callers must parse
   /// them and handle null or non-numeric text.
   /// </summary>
   public class SystemConfig
    {
        private String yysjiang;//用时长
        private String wifimma;//wifi密码
        private String dyduang;//第一等奖
         private String deduang;//第二等奖
        private String dsduang;//第三等奖
        public String RunTime
        {
            set { yysjiang = value; }
            get { return yysjiang; }
        }
        /// <summary>
        /// Wifimma is held as plain text.
        /// </summary>
        public String Wifimma
        {
            set { wifimma = value; }
            get { return wifimma; }
        }
        public String Dyduang
        {
            set { dyduang = value; }
            get { return dyduang; }
        }
         public String Deduang
        {
            set { deduang = value; }
            get { return deduang; }
        }
         public String Dsduang
        {
            set { dsduang = value; }
            get { return dsduang; }
        }
    }
}
