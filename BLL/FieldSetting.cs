/*
 * Forwards list, add, update and delete calls for Model.SystemConfig records to one
 * WifiSettingsDal and returns its results unchanged.
 */
using System.Data;

namespace BLL
{
	/// <summary>
	/// FieldSetting
	/// </summary>
	public partial class FieldSetting
	{
		private readonly DataAccess.WifiSettingsDal dal=new DataAccess.WifiSettingsDal();
		public FieldSetting()
		{}
		
		#region  BasicMethod
		//查询
		public DataSet GetList(string strWhere)
		{
			// The filter text reaches the data layer exactly as given, unchecked.
			return dal.GetList(strWhere);
		}
		//增加
		public bool Add(Model.SystemConfig model)
		{
			return dal.Add(model);
		}
		public DataSet GetList()
		{
			return dal.GetList();
		}
		//修改
		public bool Update(Model.SystemConfig model)
		{
			return dal.Update(model);
		}
		//删除
		public bool Delete(string Yysjiang)
		{
			return dal.Delete(Yysjiang);
		}
	 
		#endregion  BasicMethod
	}
}
