using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MusicPlayer
{
    /// <summary>
    /// A search query parsed into a tree: OR of ANDs of NOTs of comparisons (Tag op "text" or number,
    /// ANYTAG HAS x) and parentheses. A query without any operator, keyword, parenthesis or quote is
    /// plain text (type Value); one that does not parse has type Error and is logged.
    /// </summary>
    public class Function
    {
        public FunctionType type;
        private string value;
        private Function[] args;

        private List<string> tokens;
        private int pos;

        private static string[] keywords = { "AND", "OR", "NOT", "HAS", "ANYTAG" };
        private static string[] opnames = { "=", "<>", ">", ">=", "<", "<=", "HAS" };
        private static FunctionType[] optypes = { FunctionType.Equal, FunctionType.Different, FunctionType.Larger,
            FunctionType.LargerOrEqual, FunctionType.Smaller, FunctionType.SmallerOrEqual, FunctionType.Has };

        public Function(string query)
        {
            tokens = new List<string>();
            foreach (Match m in Regex.Matches(query, "\"[^\"]*\"?|[()]|[<>=]+|[^\\s()\"<>=]+"))
                tokens.Add(m.Value);
            if (tokens.TrueForAll(isword))
            {
                type = FunctionType.Value;
                value = query;
                return;
            }
            try
            {
                Function f = parseor();
                if (pos < tokens.Count)
                    throw new FormatException("unexpected " + tokens[pos]);
                type = f.type;
                value = f.value;
                args = f.args;
            }
            catch (FormatException e)
            {
                type = FunctionType.Error;
                Common.addtomessages("Search query " + query + ": " + e.Message);
            }
        }

        private Function(FunctionType type, string value, params Function[] args)
        {
            this.type = type;
            this.value = value;
            this.args = args;
        }

        private static bool isword(string t)
        {
            return "()\"<>=".IndexOf(t[0]) == -1 && Array.IndexOf(keywords, t) == -1;
        }

        private bool accept(string t)
        {
            if (pos == tokens.Count || tokens[pos] != t)
                return false;
            pos++;
            return true;
        }

        private Function parseor()
        {
            Function f = parseand();
            while (accept("OR"))
                f = new Function(FunctionType.Or, null, f, parseand());
            return f;
        }

        private Function parseand()
        {
            Function f = parsenot();
            while (accept("AND"))
                f = new Function(FunctionType.And, null, f, parsenot());
            return f;
        }

        private Function parsenot()
        {
            if (accept("NOT"))
                return new Function(FunctionType.Not, null, parsenot());
            Function f = parseoperand();
            int k = pos < tokens.Count ? Array.IndexOf(opnames, tokens[pos]) : -1;
            if (k == -1)
                return f;
            pos++;
            return new Function(optypes[k], null, f, parseoperand());
        }

        private Function parseoperand()
        {
            if (pos == tokens.Count)
                throw new FormatException("unexpected end");
            string t = tokens[pos++];
            if (t == "(")
            {
                Function f = parseor();
                if (!accept(")"))
                    throw new FormatException("missing )");
                return f;
            }
            if (t == "ANYTAG")
                return new Function(FunctionType.AnyTag, null);
            if (t[0] == '"')
            {
                if (t.Length < 2 || t[t.Length - 1] != '"')
                    throw new FormatException("missing closing quote");
                return new Function(FunctionType.Value, t.Substring(1, t.Length - 2));
            }
            if (!isword(t))
                throw new FormatException("unexpected " + t);
            double d;
            return new Function(double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? FunctionType.Value : FunctionType.Tag, t);
        }

        /// <summary>
        /// A bool for a condition, the string for a value or tag, null when it cannot be evaluated.
        /// </summary>
        public object evaluate(MusicTags mt)
        {
            switch (type)
            {
                case FunctionType.Value:
                    return value;
                case FunctionType.Tag:
                    return mt.getbyname(value);
                case FunctionType.Error:
                case FunctionType.AnyTag:
                    return null;
                case FunctionType.Not:
                    object o = args[0].evaluate(mt);
                    return o is bool ? (object)!(bool)o : null;
                case FunctionType.And:
                case FunctionType.Or:
                    object a = args[0].evaluate(mt), b = args[1].evaluate(mt);
                    if (!(a is bool) || !(b is bool))
                        return null;
                    return type == FunctionType.And ? (bool)a && (bool)b : (bool)a || (bool)b;
            }
            string r = args[1].evaluate(mt) as string;
            if (args[0].type != FunctionType.AnyTag)
                return compare(args[0].evaluate(mt) as string, r);
            foreach (int ix in mt.getallindices())
                if (compare(mt.getbyindex(ix), r))
                    return true;
            return false;
        }

        // A missing tag (null) makes the comparison false.
        private bool compare(string l, string r)
        {
            if (l == null || r == null)
                return false;
            if (type == FunctionType.Has)
                return l.IndexOf(r, StringComparison.OrdinalIgnoreCase) != -1;
            double dl, dr;
            int c;
            if (double.TryParse(l, NumberStyles.Float, CultureInfo.InvariantCulture, out dl) &&
                double.TryParse(r, NumberStyles.Float, CultureInfo.InvariantCulture, out dr))
                c = dl.CompareTo(dr);
            else
                c = string.Compare(l, r, true);
            switch (type)
            {
                case FunctionType.Equal: return c == 0;
                case FunctionType.Different: return c != 0;
                case FunctionType.Larger: return c > 0;
                case FunctionType.LargerOrEqual: return c >= 0;
                case FunctionType.Smaller: return c < 0;
                default: return c <= 0;
            }
        }
    }
}
