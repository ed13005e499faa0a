using System.Data;

namespace BLL
{
    /// <summary>
    /// UserManager
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// Each instance holds its own data access object and every method passes straight through
        /// to it, with no checks here.
        /// </summary>
        private readonly DataAccess.UserNameDao dal = new DataAccess.UserNameDao();
        public UserManager()
        { }
		

		/// <summary>
		/// 得到所有用户信息
		/// </summary>
		public DataSet GetList()
		{
			return dal.GetList();
		}
		/// <summary>
		/// 增加一个用户信息
		/// </summary>
		public bool Add(Model.UserLogin model)
		{
			return dal.Add(model);
		}

	}
}
