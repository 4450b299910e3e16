// Part of the SQL Server stand-in: rewrites the few T-SQL forms that MariaDB does not understand.
// String literals are never touched.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerReplacement
{
    internal static class TSql
    {
        private sealed class Node
        {
            public string Text;
            public List<Node> Group;    // contents of a (...) group, without the parentheses
            public bool IsLiteral { get { return Text != null && Text.StartsWith("'"); } }
            public bool IsWord { get { return Text != null && Text.Length > 0 && (char.IsLetterOrDigit(Text[0]) || Text[0] == '_' || Text[0] == '@' || Text[0] == '`'); } }
            public bool IsSpace { get { return Text != null && Text.Trim().Length == 0; } }
        }

        public static string Rewrite(string sql)
        {
            int pos = 0;
            List<Node> nodes = Parse(sql, ref pos);
            string limit = TakeTop(nodes);
            Transform(nodes);
            var sb = new StringBuilder();
            Write(nodes, sb);
            string result = sb.ToString();
            if (limit != null)
            {
                result = result.TrimEnd().TrimEnd(';') + " LIMIT " + limit;
            }
            return result;
        }

        private static List<Node> Parse(string sql, ref int pos)
        {
            var nodes = new List<Node>();
            while (pos < sql.Length)
            {
                char c = sql[pos];
                int start = pos;
                if (c == ')')
                {
                    pos++;
                    return nodes;
                }
                if (c == '(')
                {
                    pos++;
                    nodes.Add(new Node { Group = Parse(sql, ref pos) });
                    continue;
                }
                if (c == '\'')
                {
                    pos++;
                    while (pos < sql.Length && !(sql[pos] == '\'' && (pos + 1 >= sql.Length || sql[pos + 1] != '\'')))
                        pos += sql[pos] == '\'' ? 2 : 1;
                    pos++;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', pos);
                    pos = end < 0 ? sql.Length : end + 1;
                    nodes.Add(new Node { Text = "`" + sql.Substring(start + 1, pos - start - 2) + "`" });
                    continue;
                }
                else if (c == '`')
                {
                    int end = sql.IndexOf('`', pos + 1);
                    pos = end < 0 ? sql.Length : end + 1;
                }
                else if (char.IsWhiteSpace(c))
                {
                    while (pos < sql.Length && char.IsWhiteSpace(sql[pos]))
                        pos++;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '.')
                {
                    while (pos < sql.Length && (char.IsLetterOrDigit(sql[pos]) || "_@#$.".IndexOf(sql[pos]) >= 0))
                        pos++;
                }
                else
                {
                    pos++;
                }
                nodes.Add(new Node { Text = sql.Substring(start, pos - start) });
            }
            return nodes;
        }

        // "select top n ..." loses its TOP; the caller appends LIMIT n.
        private static string TakeTop(List<Node> nodes)
        {
            var words = nodes.Select((n, i) => new { n, i }).Where(x => !x.n.IsSpace).Take(3).ToList();
            if (words.Count < 3 || !Is(words[0].n, "select") || !Is(words[1].n, "top"))
                return null;
            Node count = words[2].n;
            string limit = count.Group != null ? count.Group.First(n => !n.IsSpace).Text : count.Text;
            nodes.RemoveRange(words[1].i, words[2].i - words[1].i + 1);
            return limit;
        }

        private static void Transform(List<Node> nodes)
        {
            // isnull becomes ifnull, which also returns the second argument when the first is
            // null. SQL Server's ISNULL also converts the result to the first argument's type, and
            // ifnull does not.
            foreach (Node node in nodes)
            {
                if (node.Group != null)
                    Transform(node.Group);
                else if (Is(node, "isnull"))
                    node.Text = "ifnull";
            }
            // "insert into t default values" (a row of defaults) becomes "insert into t values ()".
            for (int d = 0; d < nodes.Count; d++)
            {
                int values = Skip(nodes, d + 1);
                if (Is(nodes[d], "default") && values < nodes.Count && Is(nodes[values], "values"))
                {
                    nodes[d].Text = "values";
                    nodes[values].Text = "()";
                }
            }
            // Chains a + b + c in which one term is a string literal become concat(a, b, c).
            int i = 0;
            while (i < nodes.Count)
            {
                var terms = new List<List<Node>>();
                int next = Term(nodes, i, out List<Node> term);
                int end = next;
                while (term != null)
                {
                    terms.Add(term);
                    end = next;
                    int plus = Skip(nodes, next);
                    if (plus >= nodes.Count || nodes[plus].Text != "+")
                        break;
                    next = Term(nodes, Skip(nodes, plus + 1), out term);
                }
                // SQL Server also joins two string columns with +. Here a chain becomes concat
                // only when one term is a quoted literal, so column + column reaches MariaDB as +.
                if (terms.Count > 1 && terms.Any(t => t.Count == 1 && t[0].IsLiteral))
                {
                    var args = new List<Node> { };
                    foreach (List<Node> t in terms)
                    {
                        if (args.Count > 0)
                            args.Add(new Node { Text = ", " });
                        args.AddRange(t);
                    }
                    nodes.RemoveRange(i, end - i);
                    nodes.Insert(i, new Node { Text = "concat" });
                    nodes.Insert(i + 1, new Node { Group = args });
                    i += 2;
                }
                else
                {
                    i++;
                }
            }
        }

        // A term is a literal, a name, a (group), or a name followed by a (group); returns the
        // index after it.
        private static int Term(List<Node> nodes, int i, out List<Node> term)
        {
            term = null;
            if (i >= nodes.Count)
                return i;
            Node n = nodes[i];
            if (n.Group != null || n.IsLiteral)
            {
                term = new List<Node> { n };
                return i + 1;
            }
            if (!n.IsWord)
                return i;
            term = new List<Node> { n };
            if (i + 1 < nodes.Count && nodes[i + 1].Group != null)
            {
                term.Add(nodes[i + 1]);
                return i + 2;
            }
            return i + 1;
        }

        private static int Skip(List<Node> nodes, int i)
        {
            while (i < nodes.Count && nodes[i].IsSpace)
                i++;
            return i;
        }

        private static bool Is(Node node, string word)
        {
            return node.Text != null && node.Text.ToLowerInvariant() == word;
        }

        private static void Write(List<Node> nodes, StringBuilder sb)
        {
            foreach (Node node in nodes)
            {
                if (node.Group == null)
                {
                    sb.Append(node.Text);
                    continue;
                }
                sb.Append('(');
                Write(node.Group, sb);
                sb.Append(')');
            }
        }
    }
}
