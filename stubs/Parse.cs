// Stand-in for the Parse SDK and its server (Parse). The server keeps its objects in one text file named
// by the environment variable PARSE_DATA, one object a line: ClassName<TAB>key=value<TAB>key=value.
// SaveAsync adds a line; queries read the file. No file: no objects. No setting: no server, and each call faults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Parse
{
    public class ParseObject
    {
        readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public ParseObject(string className) { this.className = className; }

        public object this[string key] { get { return fields[key]; } set { fields[key] = value; } }

        /// <summary>The value of the key, or the type's default when the key is absent.</summary>
        public T Get<T>(string key)
        {
            object value;
            if (!fields.TryGetValue(key, out value)) return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public Task SaveAsync()
        {
            if (DataFile == null) return Task.FromException(Unreachable());
            string line = className + string.Concat(fields.Select(f => "\t" + f.Key + "=" + f.Value)) + Environment.NewLine;
            File.AppendAllText(DataFile, line);
            return Task.FromResult(true);
        }

        public static ParseQuery<ParseObject> GetQuery(string className)
        {
            return new ParseQuery<ParseObject>(() => ReadAll().Where(o => o.className == className));
        }

        static string DataFile { get { return Environment.GetEnvironmentVariable("PARSE_DATA"); } }

        internal static Exception Unreachable() { return new IOException("The Parse server can't be reached: PARSE_DATA is not set."); }

        static IEnumerable<ParseObject> ReadAll()
        {
            if (!File.Exists(DataFile)) yield break;
            foreach (string line in File.ReadAllLines(DataFile))
            {
                string[] parts = line.Split('\t');
                if (parts[0].Length == 0) continue;
                var obj = new ParseObject(parts[0]);
                foreach (string part in parts.Skip(1))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0) obj.fields[part.Substring(0, eq)] = part.Substring(eq + 1);
                }
                yield return obj;
            }
        }
    }

    public class ParseQuery<T> where T : ParseObject
    {
        readonly Func<IEnumerable<T>> source;

        internal ParseQuery(Func<IEnumerable<T>> source) { this.source = source; }

        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            return Where(o => Equals(o.Get<object>(key), value == null ? null : value.ToString()));
        }

        /// <summary>The where clause of a query expression.</summary>
        public ParseQuery<T> Where(Func<T, bool> predicate) { return new ParseQuery<T>(() => source().Where(predicate)); }

        public ParseQuery<T> Limit(int count) { return new ParseQuery<T>(() => source().Take(count)); }

        public Task<IEnumerable<T>> FindAsync()
        {
            if (Environment.GetEnvironmentVariable("PARSE_DATA") == null) return Task.FromException<IEnumerable<T>>(ParseObject.Unreachable());
            return Task.FromResult<IEnumerable<T>>(source().ToList());
        }

        /// <summary>Faults when nothing matches.</summary>
        public Task<T> FirstAsync()
        {
            if (Environment.GetEnvironmentVariable("PARSE_DATA") == null) return Task.FromException<T>(ParseObject.Unreachable());
            T first = source().FirstOrDefault();
            if (first == null) return Task.FromException<T>(new InvalidOperationException("No results matched the query."));
            return Task.FromResult(first);
        }
    }
}
