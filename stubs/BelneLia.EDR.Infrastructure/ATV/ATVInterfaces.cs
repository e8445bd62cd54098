// Stand-in for the ATV data engine (ATVInterfacesVB): the open case with its scalar and array variables,
// and the service that gives the program folder and the labels. A variable is made, empty, on its first use.
#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

namespace ATVInterfacesVB
{
    public interface IATVService
    {
        string GetPath();
        string GetLabel(string appName, string key, int language);
    }

    public interface IATVApp
    {
        string Name { get; }
        bool HasResults { get; }
        bool IsDestroyed { get; }
        object ATVService { get; }
        int Language { get; }
        ATVVariables<IATVScalar> Scalars { get; }
        ATVVariables<IATVArray> Arrays { get; }
        void CCheck(int checkType, string firstVariable, string secondVariable);
        object GetCaptionByValue(string key);
    }

    public interface IATVScalar
    {
        object get_Value(object index);
        void set_Value(object index, object value);
        bool Enabled { get; set; }
        bool Required { get; set; }
        bool IsEmpty();
    }

    public interface IATVArray
    {
        void Clear(bool clearValues, bool clearFlags);
        void set_szValues(int index, string value);
        string get_szValues(int index);
        bool Enabled { get; set; }
    }

    public class ATVService : IATVService
    {
        private readonly string _path;
        private readonly Dictionary<string, string> _labels = new Dictionary<string, string>();

        public ATVService(string path)
        {
            _path = path;
        }

        public void SetLabel(string key, string label)
        {
            _labels[key] = label;
        }

        public string GetPath()
        {
            return _path;
        }

        public string GetLabel(string appName, string key, int language)
        {
            return _labels.TryGetValue(key, out string label) ? label : null;
        }
    }

    public class ATVApp : IATVApp
    {
        private readonly IATVService _service;

        public ATVApp(string name, IATVService service)
        {
            Name = name;
            _service = service;
            Scalars = new ATVVariables<IATVScalar>(() => new ATVScalar());
            Arrays = new ATVVariables<IATVArray>(() => new ATVArray());
        }

        public string Name { get; private set; }
        public bool HasResults { get; set; }
        public bool IsDestroyed { get; set; }
        public object ATVService { get { return _service; } }
        public int Language { get; set; }
        public ATVVariables<IATVScalar> Scalars { get; private set; }
        public ATVVariables<IATVArray> Arrays { get; private set; }

        // The engine's own consistency check between two variables: nothing here to change.
        public void CCheck(int checkType, string firstVariable, string secondVariable)
        {
        }

        public object GetCaptionByValue(string key)
        {
            return _service.GetLabel(Name, key, Language);
        }
    }

    public class ATVVariables<T> : IEnumerable<KeyValuePair<string, T>>
    {
        private readonly Dictionary<string, T> _variables = new Dictionary<string, T>();
        private readonly Func<T> _create;

        public ATVVariables(Func<T> create)
        {
            _create = create;
        }

        public T this[string name]
        {
            get
            {
                if (!_variables.TryGetValue(name, out T variable))
                {
                    variable = _create();
                    _variables.Add(name, variable);
                }
                return variable;
            }
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            return _variables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ATVScalar : IATVScalar
    {
        private readonly Dictionary<int, object> _values = new Dictionary<int, object>();

        public bool Enabled { get; set; } = true;
        public bool Required { get; set; }

        public object get_Value(object index)
        {
            return _values.TryGetValue(Element(index), out object value) ? value : null;
        }

        public void set_Value(object index, object value)
        {
            _values[Element(index)] = value;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Convert.ToString(get_Value(null)));
        }

        private static int Element(object index)
        {
            return index == null ? 0 : Convert.ToInt32(index);
        }
    }

    public class ATVArray : IATVArray
    {
        private readonly Dictionary<int, string> _values = new Dictionary<int, string>();

        public bool Enabled { get; set; } = true;

        public void Clear(bool clearValues, bool clearFlags)
        {
            if (clearValues)
            {
                _values.Clear();
            }
        }

        public void set_szValues(int index, string value)
        {
            _values[index] = value;
        }

        public string get_szValues(int index)
        {
            return _values.TryGetValue(index, out string value) ? value : null;
        }
    }
}
