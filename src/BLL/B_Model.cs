/*
 * Reads and writes content model rows in the Model table. GetModelInfo also loads the model's
 * fields through B_ModelField, so the caller gets the model with its fields in OrderID, then
 * FieldID, order.
 */
using System;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>内容模型</summary>
    public class B_Model
    {
        public bool AddModel(M_ModelInfo model)
        {
            // Insert returns the new rowid, so any positive value means a row was written.
            return SqlHelper.Insert("Model", "ModelID", model) > 0;
        }
        public bool UpdateModel(M_ModelInfo model)
        {
            return SqlHelper.Update("Model", "ModelID", model);
        }
        public int GetMaxModelID()
        {
            // With no rows MAX gives NULL, which CLng turns into 0.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT MAX(ModelID) FROM Model"));
        }
        public M_ModelInfo GetModelInfoTableName(string tableName)
        {
            return SqlHelper.GetModel<M_ModelInfo>("SELECT * FROM Model WHERE TableName=@0", tableName);
        }
        public bool isExistTableName(string tableName)
        {
            // GetModel returns an empty model with ModelID 0 when no row matches, so a table name
            // that is not there yields false.
            return GetModelInfoTableName(tableName).ModelID > 0;
        }
        /// <summary>模型及其字段</summary>
        public M_ModelInfo GetModelInfo(int id)
        {
            M_ModelInfo model = SqlHelper.GetModel<M_ModelInfo>("SELECT * FROM Model WHERE ModelID=@0", id);
            // ModelField is a generic list, which SqlHelper skips when mapping, so it has to be
            // filled here after the row is read.
            model.ModelField = new B_ModelField().GetModelFieldList(model.ModelID);
            return model;
        }
    }
}
