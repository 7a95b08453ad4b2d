// Part of the small stand-in for the NEsper event-processing engine (see EventEngine.cs),
// written from the Alert Engine program's calls: the EPL parser and the expression evaluator,
// covering only the statement forms the program builds.
//
// statement    := createWindow | insertInto | onDelete | select
// createWindow := CREATE WINDOW ident {viewSpec} AS SELECT '*' FROM ident
// insertInto   := INSERT INTO ident SELECT '*' FROM ident
// onDelete     := ON ident [alias] DELETE FROM ident [alias] [WHERE expr]
// select       := SELECT '*' {',' expr AS ident} FROM stream [',' stream] [WHERE expr]
// stream       := ident {viewSpec} [alias] [UNIDIRECTIONAL]
// alias        := [AS] ident
// viewSpec     := '.' ident ':' ident '(' [expr {',' expr}] ')'      (parsed and ignored)
//
// expr := or ; or := and {OR and} ; and := not {AND not} ; not := NOT not | cmp
// cmp  := add [('=' | '!=' | '<>' | '<' | '<=' | '>' | '>=') add]
// add  := mul {('+' | '-') mul} ; mul := unary {('*' | '/') unary} ; unary := '-' unary | primary
// primary := number | 'string' | "string" | TRUE | FALSE | NULL | '(' expr ')'
//          | ident ['.' ident ['(' [expr {',' expr}] ')']]
//
// Keywords are case-insensitive; identifiers and property names are case-sensitive.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace com.espertech.esper.client
{
    internal enum TokenKind
    {
        Identifier,
        Number,
        String,
        Symbol,
        End
    }

    internal sealed class Token
    {
        internal Token(TokenKind kind, string text, object value, int position)
        {
            Kind = kind;
            Text = text;
            Value = value;
            Position = position;
        }

        internal TokenKind Kind { get; }

        internal string Text { get; }

        /// <summary>The value of a number or string literal.</summary>
        internal object Value { get; }

        internal int Position { get; }
    }

    /// <summary>
    /// Parses one EPL statement and resolves its names against the engine. Every error is an
    /// ArgumentException naming the position. Used under the engine lock.
    /// </summary>
    internal sealed class EplParser
    {
        private static readonly string[] Keywords =
        {
            "select", "from", "where", "as", "on", "delete", "insert", "into", "create", "window",
            "unidirectional", "and", "or", "not", "true", "false", "null"
        };

        private readonly string text;
        private readonly EventEngine engine;
        private readonly List<Token> tokens;
        private int index;

        internal EplParser(string text, EventEngine engine)
        {
            this.text = text;
            this.engine = engine;
            tokens = Tokenize();
        }

        private Token Current
        {
            get { return tokens[index]; }
        }

        internal StatementLogic ParseStatement()
        {
            StatementLogic logic;
            if (AcceptKeyword("create"))
            {
                logic = ParseCreateWindow();
            }
            else if (AcceptKeyword("insert"))
            {
                logic = ParseInsertInto();
            }
            else if (AcceptKeyword("on"))
            {
                logic = ParseOnDelete();
            }
            else if (AcceptKeyword("select"))
            {
                logic = ParseSelect();
            }
            else
            {
                throw ErrorAt(Current, "expected CREATE, INSERT, ON or SELECT");
            }
            if (Current.Kind != TokenKind.End)
            {
                throw ErrorAt(Current, "unexpected '" + Current.Text + "'");
            }
            return logic;
        }

        internal Exception ErrorAt(Token token, string message)
        {
            return ErrorAt(token.Position, message);
        }

        private Exception ErrorAt(int position, string message)
        {
            return new ArgumentException("Invalid EPL statement: " + message + " at position " + position + " in '" + text + "'");
        }

        // ---- statements ----

        private StatementLogic ParseCreateWindow()
        {
            ExpectKeyword("window");
            Token windowName = ExpectIdentifier();
            SkipViews();
            ExpectKeyword("as");
            ExpectKeyword("select");
            ExpectSymbol("*");
            ExpectKeyword("from");
            Token typeName = ExpectIdentifier();
            Type rowType = ResolveEventType(typeName);
            if (engine.FindWindow(windowName.Text) != null)
            {
                throw ErrorAt(windowName, "named window '" + windowName.Text + "' already exists");
            }
            return new CreateWindowLogic(new NamedWindow(windowName.Text, rowType));
        }

        private StatementLogic ParseInsertInto()
        {
            ExpectKeyword("into");
            Token windowName = ExpectIdentifier();
            ExpectKeyword("select");
            ExpectSymbol("*");
            ExpectKeyword("from");
            Token typeName = ExpectIdentifier();
            NamedWindow window = ResolveWindow(windowName);
            Type sourceType = ResolveEventType(typeName);
            if (!window.RowType.IsAssignableFrom(sourceType))
            {
                throw ErrorAt(typeName, "events of type '" + typeName.Text + "' cannot be inserted into window '" + window.Name + "'");
            }
            return new InsertIntoLogic(sourceType, window);
        }

        private StatementLogic ParseOnDelete()
        {
            Token triggerName = ExpectIdentifier();
            Type triggerType = ResolveEventType(triggerName);
            string triggerAlias = ParseAlias();
            ExpectKeyword("delete");
            ExpectKeyword("from");
            Token windowName = ExpectIdentifier();
            NamedWindow window = ResolveWindow(windowName);
            string windowAlias = ParseAlias();
            StreamSpec[] streams =
            {
                new StreamSpec(triggerAlias ?? triggerName.Text, triggerType, null, triggerName.Position),
                new StreamSpec(windowAlias ?? windowName.Text, window.RowType, window, windowName.Position)
            };
            CheckStreamNames(streams);
            Expr where = null;
            if (AcceptKeyword("where"))
            {
                where = ParseExpression();
                where.Bind(streams, this);
            }
            return new OnDeleteLogic(triggerType, window, where);
        }

        private StatementLogic ParseSelect()
        {
            ExpectSymbol("*");
            List<SelectColumn> columns = new List<SelectColumn>();
            while (AcceptSymbol(","))
            {
                Expr expression = ParseExpression();
                ExpectKeyword("as");
                Token name = ExpectIdentifier();
                if (columns.Exists(column => column.Name == name.Text))
                {
                    throw ErrorAt(name, "duplicate column name '" + name.Text + "'");
                }
                columns.Add(new SelectColumn(name.Text, expression));
            }
            ExpectKeyword("from");
            List<StreamSpec> streams = new List<StreamSpec> { ParseStream() };
            if (AcceptSymbol(","))
            {
                streams.Add(ParseStream());
            }
            Expr where = null;
            if (AcceptKeyword("where"))
            {
                where = ParseExpression();
            }

            StreamSpec[] streamArray = streams.ToArray();
            int windowCount = streams.Count(stream => stream.Window != null);
            if (streamArray.Length == 1 && windowCount == 1)
            {
                // NEsper accepts a select over a named window alone and fires it as rows enter the
                // window. This stub refuses it, because a statement here is triggered only by
                // events of an event stream.
                throw ErrorAt(streamArray[0].Position, "a select over a named window alone is not supported");
            }
            // NEsper can join two event streams that have data windows. Here a join must pair
            // exactly one named window with one event stream.
            if (streamArray.Length == 2 && windowCount != 1)
            {
                throw ErrorAt(streamArray[0].Position, "a join needs one named window and one event stream");
            }
            CheckStreamNames(streamArray);
            foreach (SelectColumn column in columns)
            {
                column.Expression.Bind(streamArray, this);
            }
            if (where != null)
            {
                where.Bind(streamArray, this);
            }
            return new SelectLogic(streamArray, columns, where);
        }

        private StreamSpec ParseStream()
        {
            Token name = ExpectIdentifier();
            SkipViews();
            string alias = ParseAlias();
            // UNIDIRECTIONAL is accepted and then dropped. Here the event stream always triggers
            // the join and window inserts never do, whichever stream carries the keyword. In
            // NEsper the keyword makes that stream the only trigger, and without it either stream
            // can trigger.
            AcceptKeyword("unidirectional");
            NamedWindow window = engine.FindWindow(name.Text);
            Type type = window != null ? window.RowType : ResolveEventType(name);
            return new StreamSpec(alias ?? name.Text, type, window, name.Position);
        }

        /// <summary>An optional stream alias, "as name" or just "name".</summary>
        private string ParseAlias()
        {
            if (AcceptKeyword("as"))
            {
                return ExpectIdentifier().Text;
            }
            if (Current.Kind == TokenKind.Identifier && !IsKeyword(Current.Text))
            {
                return Next().Text;
            }
            return null;
        }

        /// <summary>Skips view specifications such as ".win:keepall()"; they do not change behaviour.</summary>
        private void SkipViews()
        {
            // Each view is parsed and discarded, so a window or stream here keeps every row
            // whatever view is named. In NEsper a data window view such as win:length or win:time
            // limits which rows are retained.
            while (AcceptSymbol("."))
            {
                ExpectIdentifier();
                ExpectSymbol(":");
                ExpectIdentifier();
                ParseArguments();
            }
        }

        private void CheckStreamNames(StreamSpec[] streams)
        {
            if (streams.Length == 2 && streams[0].Name == streams[1].Name)
            {
                throw ErrorAt(streams[1].Position, "two streams are both named '" + streams[1].Name + "'");
            }
        }

        private Type ResolveEventType(Token name)
        {
            Type type = engine.FindEventType(name.Text);
            if (type == null)
            {
                throw ErrorAt(name, "unknown event type '" + name.Text + "'");
            }
            return type;
        }

        private NamedWindow ResolveWindow(Token name)
        {
            NamedWindow window = engine.FindWindow(name.Text);
            if (window == null)
            {
                throw ErrorAt(name, "unknown named window '" + name.Text + "'");
            }
            return window;
        }

        // ---- expressions ----

        private Expr ParseExpression()
        {
            Expr left = ParseAnd();
            while (AcceptKeyword("or"))
            {
                left = new LogicalExpr(left, ParseAnd(), false);
            }
            return left;
        }

        private Expr ParseAnd()
        {
            Expr left = ParseNot();
            while (AcceptKeyword("and"))
            {
                left = new LogicalExpr(left, ParseNot(), true);
            }
            return left;
        }

        private Expr ParseNot()
        {
            if (AcceptKeyword("not"))
            {
                return new NotExpr(ParseNot());
            }
            return ParseComparison();
        }

        private Expr ParseComparison()
        {
            Expr left = ParseAdditive();
            // Only these comparison operators are parsed. EPL forms that NEsper supports, such as
            // IS NULL, IN, BETWEEN and LIKE, fail here: the following word is reported as
            // unexpected or as a missing AS.
            string op = AcceptAnySymbol("=", "!=", "<>", "<", "<=", ">", ">=");
            if (op == null)
            {
                return left;
            }
            return new CompareExpr(op, left, ParseAdditive());
        }

        private Expr ParseAdditive()
        {
            Expr left = ParseMultiplicative();
            string op;
            while ((op = AcceptAnySymbol("+", "-")) != null)
            {
                left = new ArithmeticExpr(op[0], left, ParseMultiplicative());
            }
            return left;
        }

        private Expr ParseMultiplicative()
        {
            Expr left = ParseUnary();
            string op;
            while ((op = AcceptAnySymbol("*", "/")) != null)
            {
                left = new ArithmeticExpr(op[0], left, ParseUnary());
            }
            return left;
        }

        private Expr ParseUnary()
        {
            if (AcceptSymbol("-"))
            {
                return new NegateExpr(ParseUnary());
            }
            return ParsePrimary();
        }

        private Expr ParsePrimary()
        {
            Token token = Current;
            if (token.Kind == TokenKind.Number || token.Kind == TokenKind.String)
            {
                Next();
                return new LiteralExpr(token.Value);
            }
            if (AcceptSymbol("("))
            {
                Expr inner = ParseExpression();
                ExpectSymbol(")");
                return inner;
            }
            if (AcceptKeyword("true"))
            {
                return new LiteralExpr(true);
            }
            if (AcceptKeyword("false"))
            {
                return new LiteralExpr(false);
            }
            if (AcceptKeyword("null"))
            {
                return new LiteralExpr(null);
            }
            if (token.Kind != TokenKind.Identifier || IsKeyword(token.Text))
            {
                throw ErrorAt(token, "expected an expression");
            }
            Token first = Next();
            if (!AcceptSymbol("."))
            {
                if (IsSymbol(Current, "("))
                {
                    // A bare name followed by '(' always gives this error here. NEsper provides
                    // built-in single-row and aggregation functions such as max or count, so the
                    // same text compiles there.
                    throw ErrorAt(first, "unknown function '" + first.Text + "'");
                }
                return new PropertyExpr(null, first);
            }
            Token member = ExpectIdentifier();
            if (IsSymbol(Current, "("))
            {
                return new MethodCallExpr(first, member, ParseArguments());
            }
            return new PropertyExpr(first, member);
        }

        /// <summary>'(' [expr {',' expr}] ')'</summary>
        private List<Expr> ParseArguments()
        {
            ExpectSymbol("(");
            List<Expr> arguments = new List<Expr>();
            if (AcceptSymbol(")"))
            {
                return arguments;
            }
            do
            {
                arguments.Add(ParseExpression());
            }
            while (AcceptSymbol(","));
            ExpectSymbol(")");
            return arguments;
        }

        // ---- token helpers ----

        private Token Next()
        {
            Token token = tokens[index];
            if (token.Kind != TokenKind.End)
            {
                index++;
            }
            return token;
        }

        private static bool IsKeyword(string word)
        {
            return Keywords.Any(keyword => string.Equals(keyword, word, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsSymbol(Token token, string symbol)
        {
            return token.Kind == TokenKind.Symbol && token.Text == symbol;
        }

        private bool AcceptKeyword(string keyword)
        {
            if (Current.Kind == TokenKind.Identifier && string.Equals(Current.Text, keyword, StringComparison.OrdinalIgnoreCase))
            {
                Next();
                return true;
            }
            return false;
        }

        private void ExpectKeyword(string keyword)
        {
            if (!AcceptKeyword(keyword))
            {
                throw ErrorAt(Current, "expected " + keyword.ToUpperInvariant());
            }
        }

        private bool AcceptSymbol(string symbol)
        {
            if (IsSymbol(Current, symbol))
            {
                Next();
                return true;
            }
            return false;
        }

        private string AcceptAnySymbol(params string[] symbols)
        {
            foreach (string symbol in symbols)
            {
                if (AcceptSymbol(symbol))
                {
                    return symbol;
                }
            }
            return null;
        }

        private void ExpectSymbol(string symbol)
        {
            if (!AcceptSymbol(symbol))
            {
                throw ErrorAt(Current, "expected '" + symbol + "'");
            }
        }

        private Token ExpectIdentifier()
        {
            if (Current.Kind != TokenKind.Identifier || IsKeyword(Current.Text))
            {
                throw ErrorAt(Current, "expected a name");
            }
            return Next();
        }

        // ---- lexer ----

        private static bool IsIdentifierStart(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_';
        }

        private static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        /// <summary>Splits the text into names, numbers, quoted strings (backslash escapes the next character) and symbols.</summary>
        private List<Token> Tokenize()
        {
            List<Token> result = new List<Token>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (IsIdentifierStart(c))
                {
                    while (i < text.Length && (IsIdentifierStart(text[i]) || IsDigit(text[i])))
                    {
                        i++;
                    }
                    result.Add(new Token(TokenKind.Identifier, text.Substring(start, i - start), null, start));
                }
                else if (IsDigit(c))
                {
                    while (i < text.Length && IsDigit(text[i]))
                    {
                        i++;
                    }
                    bool isDecimal = i + 1 < text.Length && text[i] == '.' && IsDigit(text[i + 1]);
                    if (isDecimal)
                    {
                        i++;
                        while (i < text.Length && IsDigit(text[i]))
                        {
                            i++;
                        }
                    }
                    string number = text.Substring(start, i - start);
                    object value = isDecimal
                        ? (object)double.Parse(number, CultureInfo.InvariantCulture)
                        : long.Parse(number, CultureInfo.InvariantCulture);
                    result.Add(new Token(TokenKind.Number, number, value, start));
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder literal = new StringBuilder();
                    i++;
                    while (i < text.Length && text[i] != c)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            i++;
                        }
                        literal.Append(text[i]);
                        i++;
                    }
                    if (i >= text.Length)
                    {
                        throw ErrorAt(start, "unterminated string");
                    }
                    i++;
                    result.Add(new Token(TokenKind.String, text.Substring(start, i - start), literal.ToString(), start));
                }
                else
                {
                    string pair = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (pair == "!=" || pair == "<>" || pair == "<=" || pair == ">=")
                    {
                        i += 2;
                        result.Add(new Token(TokenKind.Symbol, pair, null, start));
                    }
                    else if (".,:()*=<>+-/".IndexOf(c) >= 0)
                    {
                        i++;
                        result.Add(new Token(TokenKind.Symbol, c.ToString(), null, start));
                    }
                    else
                    {
                        throw ErrorAt(start, "unexpected character '" + c + "'");
                    }
                }
            }
            result.Add(new Token(TokenKind.End, "end of statement", null, text.Length));
            return result;
        }
    }

    /// <summary>
    /// An expression node. Bind resolves stream and member names once, at statement creation;
    /// Evaluate gets the current event of every stream, indexed as the statement's streams.
    /// A null operand makes comparisons and arithmetic null.
    /// </summary>
    internal abstract class Expr
    {
        internal virtual void Bind(StreamSpec[] streams, EplParser parser)
        {
        }

        internal abstract object Evaluate(object[] events);

        internal static bool IsTrue(object value)
        {
            return value is bool && (bool)value;
        }

        internal static bool IsNumber(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        internal static double ToDouble(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A logical operand: true, false or null (unknown).</summary>
        internal static bool? ToLogical(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            throw new InvalidOperationException("Expected a boolean value but got " + value.GetType().Name);
        }

        /// <summary>Finds the stream with this name, or the only stream declaring the member when no stream is named.</summary>
        protected static int ResolveStream(StreamSpec[] streams, Token stream, Token member, Func<Type, bool> hasMember, EplParser parser)
        {
            if (stream != null)
            {
                int found = Array.FindIndex(streams, spec => spec.Name == stream.Text);
                if (found < 0)
                {
                    throw parser.ErrorAt(stream, "unknown stream '" + stream.Text + "'");
                }
                if (!hasMember(streams[found].Type))
                {
                    throw parser.ErrorAt(member, "type " + streams[found].Type.Name + " has no member '" + member.Text + "'");
                }
                return found;
            }
            int[] candidates = Enumerable.Range(0, streams.Length).Where(i => hasMember(streams[i].Type)).ToArray();
            if (candidates.Length == 0)
            {
                throw parser.ErrorAt(member, "unknown property '" + member.Text + "'");
            }
            if (candidates.Length > 1)
            {
                throw parser.ErrorAt(member, "property '" + member.Text + "' is ambiguous; qualify it with a stream name");
            }
            return candidates[0];
        }
    }

    internal sealed class LiteralExpr : Expr
    {
        private readonly object value;

        internal LiteralExpr(object value)
        {
            this.value = value;
        }

        internal override object Evaluate(object[] events)
        {
            return value;
        }
    }

    /// <summary>prop or stream.prop: a public instance property, inherited ones included.</summary>
    internal sealed class PropertyExpr : Expr
    {
        private readonly Token stream;
        private readonly Token name;
        private int streamIndex;
        private PropertyInfo property;

        internal PropertyExpr(Token stream, Token name)
        {
            this.stream = stream;
            this.name = name;
        }

        internal override void Bind(StreamSpec[] streams, EplParser parser)
        {
            streamIndex = ResolveStream(streams, stream, name, type => Find(type) != null, parser);
            property = Find(streams[streamIndex].Type);
        }

        internal override object Evaluate(object[] events)
        {
            object target = events[streamIndex];
            return target == null ? null : property.GetValue(target, null);
        }

        private PropertyInfo Find(Type type)
        {
            return type.GetProperty(name.Text, BindingFlags.Public | BindingFlags.Instance);
        }
    }

    /// <summary>stream.Method(args): a public instance method matched by name and argument count.</summary>
    internal sealed class MethodCallExpr : Expr
    {
        private readonly Token stream;
        private readonly Token name;
        private readonly List<Expr> arguments;
        private int streamIndex;
        private MethodInfo method;
        private Type[] parameterTypes;

        internal MethodCallExpr(Token stream, Token name, List<Expr> arguments)
        {
            this.stream = stream;
            this.name = name;
            this.arguments = arguments;
        }

        internal override void Bind(StreamSpec[] streams, EplParser parser)
        {
            streamIndex = ResolveStream(streams, stream, name, type => FindAll(type).Length > 0, parser);
            MethodInfo[] candidates = FindAll(streams[streamIndex].Type);
            if (candidates.Length > 1)
            {
                throw parser.ErrorAt(name, "method '" + name.Text + "' with " + arguments.Count + " arguments is ambiguous");
            }
            // Two public overloads with the same argument count are refused here. NEsper picks
            // among such overloads by the argument types.
            method = candidates[0];
            parameterTypes = method.GetParameters().Select(parameter => parameter.ParameterType).ToArray();
            foreach (Expr argument in arguments)
            {
                argument.Bind(streams, parser);
            }
        }

        internal override object Evaluate(object[] events)
        {
            object target = events[streamIndex];
            if (target == null)
            {
                return null;
            }
            object[] values = new object[arguments.Count];
            for (int i = 0; i < values.Length; i++)
            {
                object value = arguments[i].Evaluate(events);
                values[i] = value == null ? null : Convert.ChangeType(value, parameterTypes[i], CultureInfo.InvariantCulture);
            }
            return method.Invoke(target, values);
        }

        private MethodInfo[] FindAll(Type type)
        {
            return type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(candidate => candidate.Name == name.Text && candidate.GetParameters().Length == arguments.Count)
                .ToArray();
        }
    }

    /// <summary>An operator over two operands, bound to the same streams.</summary>
    internal abstract class BinaryExpr : Expr
    {
        protected readonly Expr left;
        protected readonly Expr right;

        protected BinaryExpr(Expr left, Expr right)
        {
            this.left = left;
            this.right = right;
        }

        internal override void Bind(StreamSpec[] streams, EplParser parser)
        {
            left.Bind(streams, parser);
            right.Bind(streams, parser);
        }
    }

    /// <summary>and / or: stops at the first operand that decides (false for and, true for or).</summary>
    internal sealed class LogicalExpr : BinaryExpr
    {
        private readonly bool deciding;

        internal LogicalExpr(Expr left, Expr right, bool isAnd) : base(left, right)
        {
            deciding = !isAnd;
        }

        internal override object Evaluate(object[] events)
        {
            bool? first = ToLogical(left.Evaluate(events));
            if (first == deciding)
            {
                return deciding;
            }
            bool? second = ToLogical(right.Evaluate(events));
            if (second == deciding)
            {
                return deciding;
            }
            return first == null || second == null ? null : (object)!deciding;
        }
    }

    internal sealed class NotExpr : Expr
    {
        private readonly Expr operand;

        internal NotExpr(Expr operand)
        {
            this.operand = operand;
        }

        internal override void Bind(StreamSpec[] streams, EplParser parser)
        {
            operand.Bind(streams, parser);
        }

        internal override object Evaluate(object[] events)
        {
            bool? value = ToLogical(operand.Evaluate(events));
            return value == null ? null : (object)!value.Value;
        }
    }

    /// <summary>
    /// Numbers of any type compare as double, strings ordinally, anything else only for
    /// (in)equality with Equals.
    /// </summary>
    internal sealed class CompareExpr : BinaryExpr
    {
        private readonly string op;

        internal CompareExpr(string op, Expr left, Expr right) : base(left, right)
        {
            this.op = op;
        }

        internal override object Evaluate(object[] events)
        {
            object first = left.Evaluate(events);
            object second = right.Evaluate(events);
            if (first == null || second == null)
            {
                return null;
            }
            if (IsNumber(first) && IsNumber(second))
            {
                return CompareNumbers(ToDouble(first), ToDouble(second));
            }
            if (first is string && second is string)
            {
                int order = string.CompareOrdinal((string)first, (string)second);
                return CompareNumbers(order, 0);
            }
            switch (op)
            {
                case "=":
                    return first.Equals(second);
                case "!=":
                case "<>":
                    return !first.Equals(second);
                default:
                    throw new InvalidOperationException("Cannot compare " + first.GetType().Name + " and " + second.GetType().Name + " with '" + op + "'");
            }
        }

        private bool CompareNumbers(double first, double second)
        {
            switch (op)
            {
                case "=":
                    return first == second;
                case "!=":
                case "<>":
                    return first != second;
                case "<":
                    return first < second;
                case "<=":
                    return first <= second;
                case ">":
                    return first > second;
                default:
                    return first >= second;
            }
        }
    }

    /// <summary>+ - * / on numbers, computed as double.</summary>
    internal sealed class ArithmeticExpr : BinaryExpr
    {
        private readonly char op;

        internal ArithmeticExpr(char op, Expr left, Expr right) : base(left, right)
        {
            this.op = op;
        }

        internal override object Evaluate(object[] events)
        {
            object first = left.Evaluate(events);
            object second = right.Evaluate(events);
            if (first == null || second == null)
            {
                return null;
            }
            if (!IsNumber(first) || !IsNumber(second))
            {
                throw new InvalidOperationException("Operator '" + op + "' needs numbers, got " + first.GetType().Name + " and " + second.GetType().Name);
            }
            // Every result here is a double, so 2 + 3 gives 5.0. In NEsper, + - * on two integer
            // operands give an integer.
            double a = ToDouble(first);
            double b = ToDouble(second);
            switch (op)
            {
                case '+':
                    return a + b;
                case '-':
                    return a - b;
                case '*':
                    return a * b;
                default:
                    return a / b;
            }
        }
    }

    internal sealed class NegateExpr : Expr
    {
        private readonly Expr operand;

        internal NegateExpr(Expr operand)
        {
            this.operand = operand;
        }

        internal override void Bind(StreamSpec[] streams, EplParser parser)
        {
            operand.Bind(streams, parser);
        }

        internal override object Evaluate(object[] events)
        {
            object value = operand.Evaluate(events);
            if (value == null)
            {
                return null;
            }
            if (!IsNumber(value))
            {
                throw new InvalidOperationException("Cannot negate a " + value.GetType().Name);
            }
            return -ToDouble(value);
        }
    }
}
