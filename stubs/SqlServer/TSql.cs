// Stand-in for SQL Server: turns the T-SQL the project sends into PostgreSQL, and remembers the case
// in which names are written so result columns come back as the code spells them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    static class TSql
    {
        enum K { Space, Comment, Str, Ident, Quoted, Word, Punct }
        record Tok(K Kind, string Text);

        /// <summary>Splits T-SQL text into tokens: strings ('..', N'..'), [names], "names", comments, words, punctuation.</summary>
        static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                int j = i + 1;
                K k;
                if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; k = K.Space; }
                else if (c == '-' && j < s.Length && s[j] == '-') { while (j < s.Length && s[j] != '\n') j++; k = K.Comment; }
                else if (c == '/' && j < s.Length && s[j] == '*') { j = s.IndexOf("*/", j + 1); j = j < 0 ? s.Length : j + 2; k = K.Comment; }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < s.Length && s[j] == '\''))
                {
                    if (c != '\'') { i++; j++; }
                    while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j += 2; else { j++; break; } } else j++; }
                    k = K.Str;
                }
                else if (c == '$' && Regex.Match(s.Substring(i), @"^\$[A-Za-z_]*\$") is { Success: true } tag)
                {
                    j = s.IndexOf(tag.Value, i + tag.Length);
                    j = j < 0 ? s.Length : j + tag.Length;
                    k = K.Str;
                }
                else if (c == '[') { j = s.IndexOf(']', j); j = j < 0 ? s.Length : j + 1; k = K.Quoted; }
                else if (c == '"') { j = s.IndexOf('"', j); j = j < 0 ? s.Length : j + 1; k = K.Quoted; }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '@' || s[j] == '#')) j++;
                    k = c == '@' ? K.Word : K.Ident;
                }
                else if (char.IsDigit(c)) { while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++; k = K.Word; }
                else k = K.Punct;
                r.Add(new Tok(k, s.Substring(i, j - i)));
                i = j;
            }
            return r;
        }

        /// <summary>
        /// Splits a batch into statements at top-level semicolons and GO lines, and before a top-level
        /// INSERT, UPDATE or DELETE that follows the end of a statement (T-SQL needs no semicolon).
        /// </summary>
        public static List<string> Split(string batch)
        {
            var list = new List<string>();
            var cur = new StringBuilder();
            int depth = 0;
            Tok last = null;
            foreach (var t in Lex(batch))
            {
                if (t.Kind == K.Punct && t.Text == "(") depth++;
                if (t.Kind == K.Punct && t.Text == ")") depth--;
                bool starts = depth <= 0 && t.Kind == K.Ident && last != null && Regex.IsMatch(t.Text, "^(?i)(INSERT|UPDATE|DELETE)$")
                    && (last.Text == ")" || last.Kind is K.Str or K.Word || (last.Kind is K.Ident or K.Quoted
                        && !Regex.IsMatch(last.Text, "^(?i)(FOR|AFTER|BEFORE|OR|OF|ON|DO|THEN|GRANT|REVOKE)$")));
                if (starts && cur.ToString().Trim().Length > 0) { list.Add(cur.ToString()); cur.Clear(); }
                if (t.Kind != K.Space && t.Kind != K.Comment) last = t;
                if (depth <= 0 && ((t.Kind == K.Punct && t.Text == ";") || (t.Kind == K.Ident && t.Text.Equals("GO", StringComparison.OrdinalIgnoreCase) && cur.ToString().TrimEnd(' ', '\t').EndsWith("\n"))))
                {
                    if (cur.ToString().Trim().Length > 0) list.Add(cur.ToString());
                    cur.Clear();
                    last = null;
                    continue;
                }
                // T-SQL needs no semicolons: an UPDATE that starts a line ends the UPDATE before it.
                if (depth <= 0 && t.Kind == K.Ident && t.Text.Equals("UPDATE", StringComparison.OrdinalIgnoreCase)
                    && cur.ToString().TrimEnd(' ', '\t').EndsWith("\n") && cur.ToString().TrimStart().StartsWith("update", StringComparison.OrdinalIgnoreCase))
                {
                    list.Add(cur.ToString());
                    cur.Clear();
                }
                cur.Append(t.Text);
            }
            if (cur.ToString().Trim().Length > 0) list.Add(cur.ToString());
            return list;
        }

        /// <summary>A [name] or "name" without its quotes; a plain name as it is.</summary>
        public static string Unquote(string n) =>
            n.Length > 1 && (n[0] == '[' || n[0] == '"') ? n.Substring(1, n.Length - 2) : n;

        static bool Plain(string n) => Regex.IsMatch(n, @"^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>T-SQL to PostgreSQL: [names], N'..', TOP n, IDENTITY(s, i), db..object, db.dbo.object, @@IDENTITY/SCOPE_IDENTITY(), TRAN.</summary>
        public static string ToPg(string sql)
        {
            var t = Lex(sql);
            var o = new List<string>();
            var limits = new Dictionary<int, string>();   // depth -> LIMIT to add where that scope closes
            var calls = new Dictionary<int, bool>();      // depth -> whether that parenthesis holds a function's arguments
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                string up = x.Text.ToUpperInvariant();
                if (x.Kind == K.Str) { o.Add(x.Text); continue; }
                // db..object and db.dbo.object: PostgreSQL reaches objects of the current database only
                if ((x.Kind == K.Ident || x.Kind == K.Quoted) && i + 2 < t.Count && t[i + 1].Text == ".")
                {
                    if (t[i + 2].Text == ".") { i += 2; continue; }
                    if (t[i + 2].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 3 < t.Count && t[i + 3].Text == "."
                        && !x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { i += 1; continue; }
                }
                // dbo.sysobjects and the like: the compatibility views stand in schema tsql
                if (x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 2 < t.Count && t[i + 1].Text == "."
                    && Unquote(t[i + 2].Text).StartsWith("sys", StringComparison.OrdinalIgnoreCase)) { i += 1; continue; }
                if (x.Kind == K.Quoted && x.Text[0] == '[')
                {
                    var n = Unquote(x.Text);
                    o.Add(Plain(n) ? n : "\"" + n.Replace("\"", "\"\"") + "\"");
                    continue;
                }

                if (x.Kind == K.Punct && x.Text == "(")
                {
                    depth++;
                    int prev = o.FindLastIndex(s => s.Trim().Length > 0);
                    calls[depth] = prev >= 0 && Regex.IsMatch(o[prev], @"^[A-Za-z_][\w$]*$") && !o[prev].Equals("VALUES", StringComparison.OrdinalIgnoreCase);
                }
                if (x.Kind == K.Punct && x.Text == ")") { Close(o, limits, depth); depth--; }
                // DEFAULT as a function's argument: PostgreSQL has no such argument, the function gets NULL
                if (up == "DEFAULT" && calls.GetValueOrDefault(depth) && (t[Next(t, i)].Text == "," || t[Next(t, i)].Text == ")")
                    && (o.FindLast(s => s.Trim().Length > 0) is "(" or ",")) { o.Add("NULL"); continue; }
                if (up == "@@IDENTITY") { o.Add("lastval()"); continue; }
                if (up == "TRAN" && x.Kind == K.Ident) { o.Add("TRANSACTION"); continue; }
                if (up == "SCOPE_IDENTITY" && Next(t, i) is int p && t[p].Text == "(") { o.Add("lastval"); continue; }
                // a column's IDENTITY[(seed, increment)]
                if (up == "IDENTITY" && x.Kind == K.Ident)
                {
                    o.Add("GENERATED BY DEFAULT AS IDENTITY");
                    int a = Next(t, i);
                    if (a > i && t[a].Text == "(" && Next(t, a) is int sd && Next(t, sd) is int cm && t[cm].Text == "," && Next(t, cm) is int inc && Next(t, inc) is int cl && t[cl].Text == ")")
                    {
                        o.Add(" (START WITH " + t[sd].Text + " INCREMENT BY " + t[inc].Text + ")");
                        i = cl;
                    }
                    continue;
                }
                if (up == "TOP" && x.Kind == K.Ident)
                {
                    int a = Next(t, i);
                    string n; int end;
                    if (t[a].Text == "(") { n = t[Next(t, a)].Text; end = Next(t, Next(t, a)); }
                    else { n = t[a].Text; end = a; }
                    if (Next(t, end) is int pc && pc < t.Count && t[pc].Text.Equals("PERCENT", StringComparison.OrdinalIgnoreCase)) { i = pc; continue; }
                    limits[depth] = " LIMIT " + n;
                    i = end;
                    continue;
                }
                o.Add(x.Text);
            }
            Close(o, limits, 0);
            return string.Concat(o);
        }

        static void Close(List<string> o, Dictionary<int, string> limits, int depth)
        {
            if (limits.Remove(depth, out var l)) o.Add(l);
        }

        static int Next(List<Tok> t, int i)
        {
            for (i++; i < t.Count && (t[i].Kind == K.Space || t[i].Kind == K.Comment); i++) { }
            return Math.Min(i, t.Count - 1);
        }

        /// <summary>The words of a statement outside strings and comments, quotes removed.</summary>
        public static List<string> Words(string sql) =>
            Lex(sql).Where(x => x.Kind != K.Space && x.Kind != K.Comment)
                    .Select(x => x.Kind == K.Quoted ? Unquote(x.Text) : x.Kind == K.Str ? x.Text : x.Text).ToList();

        /// <summary>A string token's value ('it''s' -> it's); other tokens as they are.</summary>
        public static string Literal(string tok) =>
            tok.Length >= 2 && tok[0] == '\'' ? tok.Substring(1, tok.Length - 2).Replace("''", "'") : tok;

        /// <summary>
        /// Adds the mixed-case names of a text to a case map (lower-case name -> name as written). A name
        /// written after AS wins over an earlier spelling; otherwise the first spelling seen stays.
        /// </summary>
        public static void LearnCase(string sql, Dictionary<string, string> map)
        {
            string prev = "";
            foreach (var x in Lex(sql))
            {
                if (x.Kind == K.Space || x.Kind == K.Comment) continue;
                if (x.Kind == K.Ident || x.Kind == K.Quoted)
                {
                    var n = Unquote(x.Text);
                    var low = n.ToLowerInvariant();
                    if (n != low && (prev == "AS" || !map.ContainsKey(low))) map[low] = n;
                }
                prev = x.Text.ToUpperInvariant();
            }
        }
    }
}
