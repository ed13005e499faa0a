/*
 * Forwards add, update, delete, single-record and list calls for Model.UserAccount to a
 * LoginUserDao owned by each instance, returning the data layer's results without checks or
 * changes.
 */
using System.Data;
using Model;
namespace BLL
{
	/// <summary>
	/// LoginUserDetail
	/// </summary>
	public partial class LoginUserDetail
	{
		private readonly DataAccess.LoginUserDao dal=new DataAccess.LoginUserDao();
		public LoginUserDetail()
		{}
		#region  BasicMethod
		public bool Add(Model.UserAccount model)
		{
			return dal.Add(model);
		}
		//修改信息
		public bool Update(Model.UserAccount model)
		{
			return dal.Update(model);
		}
		//删除信息
		public bool Delete(string Yhming)
		{
			return dal.Delete(Yhming);
		}
		/// <summary>
		/// Returns whatever record the data layer yields for Yhming; nothing here handles a missing
		/// one.
		/// </summary>
		public Model.UserAccount GetModel(string Yhming)
		{
			
			return dal.GetModel(Yhming);
		}
		//查询信息
		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList()
		{
			return dal.GetList();
		}
		#endregion  BasicMethod
	}
}
