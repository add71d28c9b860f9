/*
 * Holds an observable list of engine data and keeps it in step with the engine settings. Every
 * add, update or remove runs under the object's lock and then calls Save, which rewrites the
 * settings list in the current order and saves it. With null settings the list starts empty and
 * nothing is persisted.
 */
using System;
using System.Linq;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;
using Ragnarok;
using Ragnarok.ObjectModel;


namespace WhaleLibrary.Model
{
    public sealed class EngineListModel : NotifyObject
    {
        readonly EngineSettingsBase esettings;

        public EngineListModel(EngineSettingsBase esettings)
        {
            this.esettings = esettings;
            if (esettings == null)
            {
                EngineDataList = new NotifyCollection<UsiEngineData>();
            }
            else
            {
                EngineDataList = new NotifyCollection<UsiEngineData>(esettings.EngineDataList);
            }
        }

        public NotifyCollection<UsiEngineData> EngineDataList
        {
            get { return GetValue<NotifyCollection<UsiEngineData>>("EngineDataList"); }
            private set { SetValue<NotifyCollection<UsiEngineData>>("EngineDataList", value); }
        }

        /// <summary>
        /// Matching is by Id; returns null when no entry has that id.
        /// </summary>
        public UsiEngineData FindData(Guid id)
        {
            using (LazyLock())
            {
                return EngineDataList.FirstOrDefault(e => e.Id == id);
            }
        }

        public void UpdateData(UsiComputerEngine cengine)
        {
            if (cengine == null)
                throw new ArgumentNullException("cengine");

            using (LazyLock())
            {
                // Updating requires an existing entry with the engine's Id; an unknown id throws
                // instead of adding one.
                var item = FindData(cengine.Id);
                if (item == null)
                    throw new InvalidOperationException("対応するエンジンが存在しません。");

                item.Update(cengine);
                Save();
            }
        }

        public void AddData(UsiComputerEngine cengine)
        {
            if (cengine == null)
                throw new ArgumentNullException("cengine");

            using (LazyLock())
            {
                // No duplicate check here, so adding an engine whose Id is already listed gives
                // two entries with that Id.
                var data = UsiEngineData.FromEngine(cengine);
                EngineDataList.Add(data);
                Save();
            }
        }

        public void RemoveData(UsiEngineData data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            using (LazyLock())
            {
                // Removal matches by Id, not by reference, and saves only when something was
                // actually removed.
                if (EngineDataList.RemoveIf(e => e.Id == data.Id))
                {
                    Save();
                }
            }
        }

        public void RemoveData(int index)
        {
            // The bounds check runs before the lock is taken.
            if (index < 0 || EngineDataList.Count() <= index)
                throw new IndexOutOfRangeException("index");

            using (LazyLock())
            {
                EngineDataList.RemoveAt(index);
                Save();
            }
        }

        /// <summary>
        /// Clears the settings list and re-adds every entry, so the saved order is the order of
        /// EngineDataList.
        /// </summary>
        private void Save()
        {
            if (esettings == null)
                return;

            using (LazyLock())
            {
                var list = esettings.EngineDataList;
                list.Clear();
                EngineDataList.ForEach(e => list.Add(e));
                esettings.Save();
            }
        }
    }
}
