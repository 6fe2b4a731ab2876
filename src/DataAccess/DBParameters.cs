using System.Collections.ObjectModel;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// The parameters of one database call, in order.
    /// </summary>
    public class DBParameters : Collection<DBParameter>
    {
    }

    /// <summary>
    /// One parameter of a database call.
    /// </summary>
    public class DBParameter
    {
        private object value = null;
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
