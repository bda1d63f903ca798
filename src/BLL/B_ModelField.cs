/*
 * Keeps the ModelField rows that describe each content model's fields. Update finds its target row
 * by ModelID and FieldName, not by the FieldID the caller passes. GetModelFieldList returns the
 * fields in display order, mapping each row through SqlHelper.ToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>模型字段</summary>
    public class B_ModelField
    {
        public int Add(M_ModelField model)
        {
            // Returns the new FieldID from last_insert_rowid; the model's own FieldID is left out
            // of the insert.
            return SqlHelper.Insert("ModelField", "FieldID", model);
        }
        /// <summary>按 ModelID 与 FieldName 找到要更新的行</summary>
        public bool Update(M_ModelField model)
        {
            // Overwrites the caller's FieldID; if no row matches, CLng gives 0, the update below
            // changes no row and the method returns false.
            model.FieldID = DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT FieldID FROM ModelField WHERE ModelID=@0 AND FieldName=@1", model.ModelID, model.FieldName));
            return SqlHelper.Update("ModelField", "FieldID", model);
        }
        public bool Delete(int fieldID)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ModelField WHERE FieldID=@0", fieldID) > 0;
        }
        public M_ModelField GetModelByID(string modelID, int fieldID)
        {
            // modelID arrives as text; text that is not a number becomes 0.
            return SqlHelper.GetModel<M_ModelField>("SELECT * FROM ModelField WHERE ModelID=@0 AND FieldID=@1", DataConverter.CLng(modelID), fieldID);
        }
        public bool IsExists(int modelID, string fieldName)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ModelField WHERE ModelID=@0 AND FieldName=@1", modelID, fieldName)) > 0;
        }
        public List<M_ModelField> GetModelFieldList(int modelID)
        {
            List<M_ModelField> list = new List<M_ModelField>();
            foreach (DataRow dr in SqlHelper.ExecuteTable("SELECT * FROM ModelField WHERE ModelID=@0 ORDER BY OrderID, FieldID", modelID).Rows)
            {
                list.Add(SqlHelper.ToModel<M_ModelField>(dr));
            }
            return list;
        }
    }
}
