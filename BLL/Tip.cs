/*
 * Forwards add, update, delete, lookup and list calls for Model.Book to a BookDao owned by each
 * instance, passing arguments and results through unchanged.
 */
using System.Data;
using Model;
namespace BLL
{
	/// <summary>
	/// Tip
	/// </summary>
	public partial class Tip
	{
		private readonly DataAccess.BookDao dal=new DataAccess.BookDao();
		public Tip()
		{}
		#region  BasicMethod
		public bool Add(Model.Book model)
		{
			return dal.Add(model);
		}
		public bool Update(Model.Book model)
		{
			return dal.Update(model);
		}
        public bool Delete(string Shao)
		{
			
			return dal.Delete(Shao);
		}
		//实体类
		public Model.Book GetModel(string Shao)
		{
			
			return dal.GetModel(Shao);
		}
		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public DataSet GetList(string strWhere)
		{
			// The filter text is handed on unchanged, with no validation or escaping in this
			// class.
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
