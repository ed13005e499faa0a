using System;

namespace Model
{
   /// <summary>
   /// All settings, including OpeningHours and the three paragraphs, are strings. Callers must handle
   /// null text.
   /// </summary>
   public class SystemConfig
    {
        private String yysjiang;//营业时间
        private String wifimma;//wifi密码
        private String dyduang;//第一段
         private String deduang;//第二段
        private String dsduang;//第三段
        public String OpeningHours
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
