/*
 * Builds a process-wide list of 1000 records, each pairing a sequential ID with the time text
 * captured when the list was built. The static getter builds the list on first read and returns
 * that same instance afterwards, so every caller shares and can modify one collection.
 */
using System;
using System.Collections.ObjectModel;


namespace MVVM.Domains
{
    public class DataModel
    {
        private static Collection<DataModel> _DataList = null;
        /// <summary>
        ///  ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        ///  时间
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        ///  数据集合
        /// </summary>
        public static Collection<DataModel> GetModelCollection
        {
            get
            {
                if (_DataList == null)
                {
                    _DataList = InitDataList();
                }
                return _DataList;
            }
        }
        /// <summary>
        ///  初始化数据
        /// </summary>
        /// <returns>集合</returns>
        private static Collection<DataModel> InitDataList()
        {
            //++顺序集++
            Collection<DataModel> dataModels = new Collection<DataModel>();
            for (int i = 0; i < 1000; i++)
            {
                //++实例++
                DataModel dataModel = new DataModel();
                // IDs run from 1 to 1000, not from 0 to 999.
                dataModel.ID = i+1;
                // Entries get nearly identical local times, formatted by the current culture.
                dataModel.Time = DateTime.Now.ToString();
                //++增量++
                dataModels.Add(dataModel);
            }
            return dataModels;
        }
    }
}
