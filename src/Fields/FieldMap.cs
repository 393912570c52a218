/*
 * Keeps two dictionaries in step to translate field names both ways: from the name the code
 * expects to the name a source actually uses, and back. A name with no mapping translates to
 * itself.
 */
using System.Collections.Generic;

namespace Prireto.Integration.GTFS.Fields
{
    public class FieldMap
    {
        private Dictionary<string,string> _expectedToActual;
        private Dictionary<string,string> _actualToExpected;

        internal FieldMap()
        {
            _expectedToActual = new Dictionary<string,string>();
            _actualToExpected = new Dictionary<string,string>();
        }

        public void Clear(){
            _expectedToActual.Clear();
            _actualToExpected.Clear();
        }

        /// <summary>
        /// If either name is already a key on its side, Dictionary.Add throws, so each expected and
        /// each actual name can appear in only one pair.
        /// </summary>
        public void Add(string expected,string actual){
            _actualToExpected.Add(actual,expected);                    
            _expectedToActual.Add(expected,actual);
        }

        /// <summary>
        /// GetActual("x") returns "x" when no pair names "x" as expected.
        /// </summary>
        public string GetActual(string expected)
        {
            string actual;
            if(_expectedToActual.TryGetValue(expected,out actual))
                return actual;

            return expected;
        }

        public string GetExpected(string actual)
        {
            string expected;
            if(_actualToExpected.TryGetValue(actual,out expected))
                return expected;

            return actual;
        }
    }
}
