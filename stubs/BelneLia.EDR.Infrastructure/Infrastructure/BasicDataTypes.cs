// Stand-in for the EDR shell's basic data types (BelneLia.EDR.Infrastructure.BasicDataTypes): the property bag
// that configures a field, the variables of a unit field, and the argument of the ValueIsEmpty event.
#region Using directives
using System;
using System.Collections.Generic;
#endregion

namespace BelneLia.EDR.Infrastructure.BasicDataTypes
{
    public class EDRPropertyBag : Dictionary<string, object>
    {
        public void WriteProperty(string name, object value)
        {
            this[name] = value;
        }
    }

    // Variable name and element.
    public class ScalarIndexCollection : Dictionary<string, int>
    {
    }

    public class ValueIsEmptyEventArgs : EventArgs
    {
    }
}
