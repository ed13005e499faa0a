using System.Data;

namespace BLL
{
    /// <summary>
    /// LoginRecord
    /// </summary>
    public class LoginRecord
    {
        /// <summary>
        /// Every call hands its argument to this data access object without validation.
        /// </summary>
        private readonly DataAccess.UserLoginDal dal = new DataAccess.UserLoginDal();
        public LoginRecord()
        { }
		
		/// <summary>
		/// The filter text goes unchanged to the data layer, so callers decide what rows it
		/// selects.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		//增加用户
		public bool Add(Model.UserAccount model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList()
		{
			return dal.GetList();
		}
		//修改用户信息
		/// <summary>
		/// 修改用户信息
		/// </summary>
		/// <param name="model">用户信息</param>
		/// <returns></returns>
		public bool Update(Model.UserAccount model)
		{
			return dal.Update(model);
		}
		//删除用户
		/// <summary>
		/// 删除用户
		/// </summary>
		/// <param name="UserName">用户登录名</param>
		/// <returns></returns>
		public bool Delete(string UserName)
		{
			
			// Deletion is keyed by login name alone; the result is whatever the data layer
			// reports.
			return dal.Delete(UserName);
		}

	}
}
