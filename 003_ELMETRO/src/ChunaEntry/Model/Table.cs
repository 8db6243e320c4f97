using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.Model
{
    /// <summary>
    /// 테이블 (컬럼 + 행)
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8E6AF638-E61C-4C82-A189-BA0A541612EA")]
    [ComVisible(true)]
    public class Table
    {
        protected string _key = string.Empty;
        protected Rows _rows;
        private Columns _columns;

        public Table()
        {
            // Columns.Add reads Rows, so the rows come first.
            _rows = new Rows(this);
            _columns = new Columns() { Table = this };
        }

        public Table(string key) : this()
        {
            _key = key;
        }

        /// <summary>
        /// 테이블 key
        /// </summary>
        public string Key
        {
            get { return _key; }
            internal set { _key = value; }
        }

        /// <summary>
        /// 컬럼 list
        /// </summary>
        public Columns Columns { get { return _columns; } }

        /// <summary>
        /// 행 list
        /// </summary>
        public Rows Rows { get { return _rows; } }

        /// <summary>
        /// 빈 행 추가 (컬럼마다 빈 값)
        /// </summary>
        public void AddRow()
        {
            _rows.AddRow();
        }

        /// <summary>
        /// 초기화
        /// </summary>
        public virtual void Clear()
        {
            _rows.Clear();
            _columns.Clear();
        }
    }

    /// <summary>
    /// 행 list
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8BFB616B-15F8-4E12-A863-0204953421C0")]
    [ComVisible(true)]
    public class Rows
    {
        private Table _table;
        private List<Row> _lstRow = new List<Row>();

        internal Rows(Table table)
        {
            _table = table;
        }

        /// <summary>
        /// 담긴 행 갯수
        /// </summary>
        public int Count { get { return _lstRow.Count; } }

        public Row this[int index] { get { return _lstRow[index]; } }

        /// <summary>
        /// 빈 행 추가
        /// </summary>
        public void AddRow()
        {
            Row row = new Row(_table);

            for (int i = 0; i < _table.Columns.Count; i++)
                row.Add("");

            _lstRow.Add(row);
        }

        /// <summary>
        /// 컬럼 순서대로 값을 담은 행 추가
        /// </summary>
        /// <param name="values">컬럼 값</param>
        public void Add(string[] values)
        {
            AddRow();

            for (int i = 0; i < values.Length; i++)
                _lstRow[_lstRow.Count - 1][i].Value = values[i];
        }

        public void Clear()
        {
            _lstRow.Clear();
        }
    }

    /// <summary>
    /// 행 (컬럼명을 key로 하는 값)
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EBCC65C5-B373-4C47-8AD4-9D8AA5C5E5F2")]
    [ComVisible(true)]
    public class Row
    {
        private Table _table;
        private Data _cells = new Data();

        internal Row(Table table)
        {
            _table = table;
        }

        /// <summary>
        /// 담긴 값 갯수
        /// </summary>
        public int Count { get { return _cells.Count; } }

        public Data this[int index] { get { return _cells[index]; } }

        /// <summary>
        /// 컬럼명으로 값 조회 (없는 컬럼은 예외)
        /// </summary>
        public Data this[string colName]
        {
            get
            {
                if (!_cells.ContainsKey(colName))
                    throw new IndexOutOfRangeException(colName);

                return _cells[colName];
            }
        }

        /// <summary>
        /// 다음 컬럼의 값 추가
        /// </summary>
        /// <param name="value">값</param>
        public void Add(string value)
        {
            _cells.Add(_table.Columns[_cells.Count].Key, value);
        }
    }

    /// <summary>
    /// 컬럼
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2A6450D1-69C3-4ACD-AADA-132A287DA94B")]
    [ComVisible(true)]
    public class Column
    {
        private string _key;

        public Column(string key)
        {
            _key = key;
        }

        /// <summary>
        /// 컬럼명
        /// </summary>
        public string Key { get { return _key; } }
    }

    /// <summary>
    /// 테이블 list
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("49214ECB-C01A-43D6-9947-A998AC2FD20B")]
    [ComVisible(true)]
    public class Tables : IEnumerable
    {
        List<string> _lstKey = new List<string>();
        Dictionary<string, Table> _dicTable = new Dictionary<string, Table>();

        /// <summary>
        /// 담긴 Table 갯수
        /// </summary>
        public int Count { get { return _lstKey.Count; } }

        /// <summary>
        /// 테이블 추가 (같은 key는 교체)
        /// </summary>
        /// <param name="key">테이블 key</param>
        /// <param name="table">테이블</param>
        public void AddTable(string key, Table table)
        {
            if (!_dicTable.ContainsKey(key))
                _lstKey.Add(key);

            table.Key = key;
            _dicTable[key] = table;
        }

        public void Clear()
        {
            _lstKey.Clear();
            _dicTable.Clear();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            for (int i = 0; i < _lstKey.Count; i++)
                yield return _dicTable[_lstKey[i]];
        }
    }
}
