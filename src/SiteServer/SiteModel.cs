/*
 * Exchanges content models between this site and child sites as XML. OutModel serialises a local
 * model with its fields, and TrueoneMode turns such XML back into an M_ModelInfo. MainAndChild
 * compares two models' fields, while InsertMode and UpMode write fields into local storage.
 * InsertMode and UpMode both end in Union, which records the local model ID against the child
 * model ID as union type 3 for site sid.
 */
using System;
using System.Collections.Generic;
using EvreTix.BLL;
using EvreTix.Model;

namespace EvreTix.SiteServer
{
    /// <summary>模型的交换</summary>
    public class SiteModel
    {
        B_Model bm = new B_Model();
        B_ModelField bf = new B_ModelField();
        B_UnionInfo bu = new B_UnionInfo();

        /// <summary>本站模型及字段的XML</summary>
        public string OutModel(int modelID)
        {
            return SiteHelper.ToXml(bm.GetModelInfo(modelID));
        }

        /// <summary>主站取子站模型的XML</summary>
        public string ALLModelInfo(int sid, int modelID)
        {
            return SiteHelper.Send(sid, "InfoClass=3&Method=Info&ModelID=" + modelID, "");
        }

        public M_ModelInfo TrueoneMode(string xml)
        {
            return SiteHelper.FromXml<M_ModelInfo>(xml);
        }

        /// <summary>两个模型字段相同时为 "0"，否则 "1"</summary>
        public string MainAndChild(string main, string child)
        {
            List<string> a = FieldNames(TrueoneMode(main));
            List<string> b = FieldNames(TrueoneMode(child));
            // Order is ignored, but name and type both count: main Title|1,Body|2 against child
            // Body|2,Title|1 gives "0", and changing Body to type 3 gives "1".
            return a.Count == b.Count && a.TrueForAll(b.Contains) ? "0" : "1";
        }

        private static List<string> FieldNames(M_ModelInfo model)
        {
            return model.ModelField.ConvertAll(f => f.FieldName + "|" + f.FieldType);
        }

        /// <summary>加入子站的模型及字段，并记录对应（类型3）</summary>
        public bool InsertMode(M_ModelInfo model, int sid, int isMain)
        {
            // The incoming ModelID is the child site's ID, so it is kept here for Union to record.
            int childID = model.ModelID;
            if (!bm.AddModel(model))
                return false;
            // The new local ID is taken as the highest model ID after the add, and every field is
            // re-pointed to it before being stored.
            int modelID = bm.GetMaxModelID();
            foreach (M_ModelField field in model.ModelField)
            {
                field.ModelID = modelID;
                bf.Add(field);
            }
            Union(modelID, childID, sid);
            return true;
        }

        /// <summary>使本站模型 main 的字段与子站模型 child 的相同</summary>
        public bool UpMode(string main, string child, int sid)
        {
            M_ModelInfo mm = TrueoneMode(main);
            M_ModelInfo mc = TrueoneMode(child);
            foreach (M_ModelField field in mc.ModelField)
            {
                // Fields are matched by FieldName only; a match keeps the local FieldID so Update
                // changes the existing row.
                M_ModelField old = mm.ModelField.Find(f => f.FieldName == field.FieldName);
                field.ModelID = mm.ModelID;
                if (old == null)
                {
                    bf.Add(field);
                }
                else
                {
                    field.FieldID = old.FieldID;
                    bf.Update(field);
                }
            }
            // Local fields with no same-named child field are deleted, so the local model ends up
            // with the child's field names.
            foreach (M_ModelField old in mm.ModelField)
            {
                if (!mc.ModelField.Exists(f => f.FieldName == old.FieldName))
                    bf.Delete(old.FieldID);
            }
            Union(mm.ModelID, mc.ModelID, sid);
            return true;
        }

        private void Union(int mainID, int childID, int sid)
        {
            // A type 3 record is added only when isExistMainID returns true for this pair and
            // site.
            if (bu.isExistMainID(mainID, childID, 3, sid))
            {
                M_UnionInfo mui = new M_UnionInfo();
                mui.MainID = mainID;
                mui.ChildID = childID;
                mui.ISTYPE = 3;
                mui.SID = sid;
                mui.addtime = DateTime.Now;
                bu.GetInsert(mui);
            }
        }
    }
}
