/*
 * Holds a task's option pairs in insertion order. The Hashtable answers lookups by key, and the
 * parallel key list gives the order for index access, so adds and removes update both. It also
 * carries free-form input and output parameter strings and a user-preset flag.
 */
using System.Collections;
using System.Collections.Generic;

namespace SmartFFmpeg
{
    class COptions
    {
        private Hashtable _Values;
        private List<string> _Keys;

        public COptions()
        {
            _Values = new Hashtable();
            _Keys = new List<string>();

            // Set custom command-params
            this.CustomParamsInput = "";
            this.CustomParamsOutput = "";
            this.IsUserPreset = false;
        }

        public int Count
        {
            get
            {
                return _Values.Count;
            }
        }

        public string CustomParamsInput
        {
            get;
            set;
        }

        public string CustomParamsOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate key before the list is touched, so both collections
        /// keep the same length.
        /// </summary>
        public void AddValue(string p_Key, string p_Value)
        {
            _Values.Add(p_Key, p_Value);
            _Keys.Add(p_Key);
        }

        public string GetKey(int p_Index)
        {
            // Only the upper bound is checked: with three entries, index 2 gives the third key and
            // index 3 gives null.
            if (p_Index <= _Values.Count - 1)
            {
                return _Keys[p_Index];
            }

            return null;
        }

        public string GetValue(string p_Key)
        {
            if (_Values.ContainsKey(p_Key))
            {
                return (string)_Values[p_Key];
            }

            return null;
        }

        public string GetValue(int p_Index)
        {
            if (p_Index <= _Values.Count - 1)
            {
                return (string)_Values[_Keys[p_Index]];
            }

            return null;
        }

        public void RemoveValue(string p_Key)
        {
            _Values.Remove(p_Key);

            // Keys are unique because AddValue rejects repeats, so at most one list entry matches.
            for (int i = 0; i < _Keys.Count; i++)
            {
                if (_Keys[i] == p_Key)
                {
                    _Keys.RemoveAt(i);
                }
            }
        }

        public bool IsUserPreset
        {
            get;
            set;
        }
    }
}
