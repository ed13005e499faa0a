/*
 * Forwards add, update, delete, lookup and list calls for Model.BorrowRecord to a BorrowRecordDao
 * owned by each instance, passing arguments and results through unchanged.
 */
using System.Data;
using Model;
namespace BLL
{
	/// <summary>
	/// Notice
	/// </summary>
	public partial class Notice
	{
		private readonly DataAccess.BorrowRecordDao dal=new DataAccess.BorrowRecordDao();
		public Notice()
		{}
		#region  BasicMethod
		public bool Add(Model.BorrowRecord model)
		{
			return dal.Add(model);
		}
		public bool Update(Model.BorrowRecord model)
		{
			return dal.Update(model);
		}
       /// <summary>
       /// Delete is keyed by Shao while GetModel takes Xming; both values go to the data layer as
       /// given.
       /// </summary>
       public bool Delete(string Shao)
		{
			
			return dal.Delete(Shao);
		}
		public Model.BorrowRecord GetModel(string Xming)
		{
			
			return dal.GetModel(Xming);
		}
	   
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
