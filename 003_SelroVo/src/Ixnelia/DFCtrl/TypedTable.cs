/*
 * Base for typed DataTables. GetRowType names TRow as the row class, and Count, the int indexer
 * and enumeration hand out the table's rows cast to TRow.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace SelroVo.Ixnelia.DFCtrl
{
    /// <summary>
    /// 型付きテーブルの基本クラス（行を型付きで列挙できる）
    /// </summary>
    /// <typeparam name="TRow">行の型</typeparam>
    public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get { return this.Rows.Count; }
        }

        /// <summary>
        /// 行の取得
        /// </summary>
        public TRow this[int index]
        {
            // The cast holds only if the derived table builds its rows as TRow through
            // NewRowFromBuilder. An index outside 0 to Count-1 throws IndexOutOfRangeException
            // from Rows.
            get { return (TRow)this.Rows[index]; }
        }

        /// <summary>
        /// 行の列挙
        /// </summary>
        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (TRow row in this.Rows)
            {
                yield return row;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// 行の型
        /// </summary>
        protected override System.Type GetRowType()
        {
            return typeof(TRow);
        }
    }
}
