// A small stand-in for the NEsper event-processing engine, written from the Alert Engine
// program's own calls (only the members the program uses). It is not a port of NEsper.
//
// Supported: .NET classes registered as event types by name, keep-all named windows fed by
// "insert into", "on ... delete", and selects over one event stream or over a named window
// joined with an event stream (evaluated when the event arrives). The EPL parser and the
// expression evaluator are in EventEngineEpl.cs.
//
// Threading: all engine state is guarded by one private re-entrant lock. SendEvent does its
// window inserts and deletes before it returns, and calls listeners on the sending thread
// after the lock has been released.

using System;
using System.Collections.Generic;
using com.espertech.esper.collection;

namespace com.espertech.esper.collection
{
    /// <summary>A pair of values; the engine's result rows are Pair&lt;object, IDictionary&lt;string, object&gt;&gt;.</summary>
    public class Pair<TFirst, TSecond>
    {
        internal Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; }

        public TSecond Second { get; }
    }
}

namespace com.espertech.esper.client
{
    public enum CodeGenerationEnum
    {
        DISABLED
    }

    /// <summary>Only compiled against; the setting is stored and never used.</summary>
    public class ConfigurationEventTypeLegacy
    {
        public CodeGenerationEnum CodeGeneration { get; set; }
    }

    /// <summary>Engine configuration: event types to register, plus settings that are only stored.</summary>
    public class Configuration
    {
        public ConfigurationEngineDefaults EngineDefaults { get; } = new ConfigurationEngineDefaults();

        internal Dictionary<string, Type> EventTypes { get; } = new Dictionary<string, Type>();

        /// <summary>Registers a .NET class, given by its full name, as the event type with this name.</summary>
        public void AddEventType(string eventTypeName, string eventClassName)
        {
            EventTypes[eventTypeName] = EventEngine.ResolveClass(eventClassName);
        }
    }

    public class ConfigurationEngineDefaults
    {
        public ThreadingSettings ThreadingConfig { get; } = new ThreadingSettings();

        public LoggingSettings LoggingConfig { get; } = new LoggingSettings();

        public ViewResourcesSettings ViewResourcesConfig { get; } = new ViewResourcesSettings();

        public ExecutionSettings ExecutionConfig { get; } = new ExecutionSettings();
    }

    public class ThreadingSettings
    {
        public bool IsInternalTimerEnabled { get; set; }

        public bool IsThreadPoolInbound { get; set; }

        public bool IsThreadPoolOutbound { get; set; }

        public bool IsInsertIntoDispatchPreserveOrder { get; set; }

        public bool IsListenerDispatchPreserveOrder { get; set; }

        public bool IsEngineFairlock { get; set; }
    }

    public class LoggingSettings
    {
        public bool IsEnableExecutionDebug { get; set; }

        public bool IsEnableTimerDebug { get; set; }

        public bool IsEnableQueryPlan { get; set; }
    }

    public class ViewResourcesSettings
    {
        public bool IsShareViews { get; set; }
    }

    public class ExecutionSettings
    {
        public bool IsDisableLocking { get; set; }
    }

    /// <summary>Hands out one engine instance per provider URI.</summary>
    public static class EPServiceProviderManager
    {
        private static readonly Dictionary<string, EPServiceProvider> Providers = new Dictionary<string, EPServiceProvider>();

        public static EPServiceProvider GetProvider(string providerURI, Configuration configuration)
        {
            lock (Providers)
            {
                EPServiceProvider provider;
                if (!Providers.TryGetValue(providerURI, out provider))
                {
                    provider = new EPServiceProvider(configuration);
                    Providers.Add(providerURI, provider);
                }
                return provider;
            }
        }
    }

    public class EPServiceProvider
    {
        private readonly EventEngine engine;

        internal EPServiceProvider(Configuration configuration)
        {
            engine = new EventEngine(configuration.EventTypes);
            EPAdministrator = new EPAdministrator(engine);
            EPRuntime = new EPRuntime(engine);
        }

        /// <summary>Always the same object; the program also uses it as a lock.</summary>
        public EPAdministrator EPAdministrator { get; }

        public EPRuntime EPRuntime { get; }

        /// <summary>Destroys all statements and windows and goes back to the configured event types.</summary>
        public void Initialize()
        {
            engine.Reset(true);
        }

        /// <summary>Destroys all statements, windows and event types.</summary>
        public void Dispose()
        {
            engine.Reset(false);
        }
    }

    public class EPAdministrator
    {
        private readonly EventEngine engine;

        internal EPAdministrator(EventEngine engine)
        {
            this.engine = engine;
            Configuration = new ConfigurationOperations(engine);
        }

        public ConfigurationOperations Configuration { get; }

        /// <summary>A snapshot of the names of the current statements, in creation order.</summary>
        public IList<string> StatementNames
        {
            get { return engine.GetStatementNames(); }
        }

        /// <summary>Parses, validates and starts a statement; throws ArgumentException when the text is invalid.</summary>
        public EPStatement CreateEPL(string eplStatement, string statementName)
        {
            return engine.CreateStatement(eplStatement, statementName);
        }

        /// <summary>As CreateEPL(eplStatement, statementName); the user object is not kept.</summary>
        public EPStatement CreateEPL(string eplStatement, string statementName, object userObject)
        {
            return engine.CreateStatement(eplStatement, statementName);
        }

        /// <summary>The statement with this name, or null when there is none.</summary>
        public EPStatement GetStatement(string name)
        {
            return engine.GetStatement(name);
        }
    }

    public class ConfigurationOperations
    {
        private readonly EventEngine engine;

        internal ConfigurationOperations(EventEngine engine)
        {
            this.engine = engine;
        }

        /// <summary>Registers a .NET class, given by its full name, as the event type with this name.</summary>
        public void AddEventType(string eventTypeName, string eventClassName)
        {
            engine.AddEventType(eventTypeName, EventEngine.ResolveClass(eventClassName));
        }
    }

    public class EPRuntime
    {
        private readonly EventEngine engine;

        internal EPRuntime(EventEngine engine)
        {
            this.engine = engine;
        }

        /// <summary>Processes one event synchronously; a null event is ignored.</summary>
        public void SendEvent(object theEvent)
        {
            engine.SendEvent(theEvent);
        }
    }

    public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);

    public class UpdateEventArgs : EventArgs
    {
        internal UpdateEventArgs(EPStatement statement, EventBean[] newEvents)
        {
            Statement = statement;
            NewEvents = newEvents;
        }

        public EPStatement Statement { get; }

        public EventBean[] NewEvents { get; }
    }

    public class EventBean
    {
        internal EventBean(object underlying)
        {
            Underlying = underlying;
        }

        public object Underlying { get; }
    }

    public class EPStatement
    {
        private readonly EventEngine engine;

        internal EPStatement(EventEngine engine, string name, StatementLogic logic)
        {
            this.engine = engine;
            Name = name;
            Logic = logic;
        }

        public event UpdateEventHandler Events;

        public string Name { get; }

        internal StatementLogic Logic { get; }

        /// <summary>Destroys the statement: it stops receiving events and its name is freed.</summary>
        public void Dispose()
        {
            engine.DestroyStatement(this);
            Events = null;
        }

        internal void ClearListeners()
        {
            Events = null;
        }

        /// <summary>Calls every listener once with these rows; a listener's exception is logged, not thrown.</summary>
        internal void Deliver(EventBean[] newEvents)
        {
            UpdateEventHandler listeners = Events;
            if (listeners == null)
            {
                return;
            }
            UpdateEventArgs args = new UpdateEventArgs(this, newEvents);
            foreach (UpdateEventHandler listener in listeners.GetInvocationList())
            {
                try
                {
                    listener(this, args);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Listener of statement '" + Name + "' threw: " + ex);
                }
            }
        }
    }

    /// <summary>The engine state behind one EPServiceProvider.</summary>
    internal sealed class EventEngine
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, Type> configuredTypes;
        private readonly Dictionary<string, Type> eventTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, NamedWindow> windows = new Dictionary<string, NamedWindow>();
        private readonly List<EPStatement> statements = new List<EPStatement>();

        internal EventEngine(Dictionary<string, Type> configuredTypes)
        {
            this.configuredTypes = new Dictionary<string, Type>(configuredTypes);
            Reset(true);
        }

        /// <summary>Finds a class by full name: first Type.GetType, then every loaded assembly.</summary>
        internal static Type ResolveClass(string className)
        {
            Type type = Type.GetType(className);
            if (type == null)
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(className);
                    if (type != null)
                    {
                        break;
                    }
                }
            }
            if (type == null)
            {
                throw new ArgumentException("Event class '" + className + "' could not be found");
            }
            return type;
        }

        internal void Reset(bool keepConfiguredTypes)
        {
            lock (sync)
            {
                foreach (EPStatement statement in statements)
                {
                    statement.ClearListeners();
                }
                statements.Clear();
                windows.Clear();
                eventTypes.Clear();
                if (keepConfiguredTypes)
                {
                    foreach (KeyValuePair<string, Type> entry in configuredTypes)
                    {
                        eventTypes.Add(entry.Key, entry.Value);
                    }
                }
            }
        }

        internal void AddEventType(string name, Type type)
        {
            lock (sync)
            {
                Type existing;
                if (eventTypes.TryGetValue(name, out existing))
                {
                    if (existing != type)
                    {
                        throw new ArgumentException("Event type '" + name + "' is already registered with class " + existing.FullName);
                    }
                    return;
                }
                eventTypes.Add(name, type);
            }
        }

        /// <summary>The registered class of an event type, or null. Called under the lock.</summary>
        internal Type FindEventType(string name)
        {
            Type type;
            return eventTypes.TryGetValue(name, out type) ? type : null;
        }

        /// <summary>The named window with this name, or null. Called under the lock.</summary>
        internal NamedWindow FindWindow(string name)
        {
            NamedWindow window;
            return windows.TryGetValue(name, out window) ? window : null;
        }

        internal EPStatement CreateStatement(string text, string name)
        {
            lock (sync)
            {
                if (FindStatement(name) != null)
                {
                    throw new ArgumentException("A statement named '" + name + "' already exists");
                }
                StatementLogic logic = new EplParser(text, this).ParseStatement();
                CreateWindowLogic createWindow = logic as CreateWindowLogic;
                if (createWindow != null)
                {
                    windows.Add(createWindow.Window.Name, createWindow.Window);
                }
                EPStatement statement = new EPStatement(this, name, logic);
                statements.Add(statement);
                return statement;
            }
        }

        internal void DestroyStatement(EPStatement statement)
        {
            lock (sync)
            {
                if (!statements.Remove(statement))
                {
                    return;
                }
                CreateWindowLogic createWindow = statement.Logic as CreateWindowLogic;
                if (createWindow != null && FindWindow(createWindow.Window.Name) == createWindow.Window)
                {
                    windows.Remove(createWindow.Window.Name);
                }
            }
        }

        internal EPStatement GetStatement(string name)
        {
            lock (sync)
            {
                return FindStatement(name);
            }
        }

        internal IList<string> GetStatementNames()
        {
            lock (sync)
            {
                return statements.ConvertAll(statement => statement.Name);
            }
        }

        private EPStatement FindStatement(string name)
        {
            return statements.Find(statement => statement.Name == name);
        }

        /// <summary>
        /// Runs every statement whose event type is the event's class or one of its base classes.
        /// Window changes are done under the lock; listeners are called after it is released.
        /// A statement that fails on this event is logged and skipped.
        /// </summary>
        internal void SendEvent(object theEvent)
        {
            if (theEvent == null)
            {
                return;
            }
            Type eventClass = theEvent.GetType();
            List<KeyValuePair<EPStatement, EventBean[]>> deliveries = new List<KeyValuePair<EPStatement, EventBean[]>>();
            lock (sync)
            {
                foreach (EPStatement statement in statements)
                {
                    Type triggerType = statement.Logic.TriggerType;
                    if (triggerType == null || !triggerType.IsAssignableFrom(eventClass))
                    {
                        continue;
                    }
                    try
                    {
                        EventBean[] rows = statement.Logic.Process(theEvent);
                        if (rows != null && rows.Length > 0)
                        {
                            deliveries.Add(new KeyValuePair<EPStatement, EventBean[]>(statement, rows));
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Statement '" + statement.Name + "' failed on a " + eventClass.FullName + " event: " + ex);
                    }
                }
            }
            foreach (KeyValuePair<EPStatement, EventBean[]> delivery in deliveries)
            {
                delivery.Key.Deliver(delivery.Value);
            }
        }
    }

    /// <summary>A keep-all named window: the rows in insertion order.</summary>
    internal sealed class NamedWindow
    {
        internal NamedWindow(string name, Type rowType)
        {
            Name = name;
            RowType = rowType;
        }

        internal string Name { get; }

        internal Type RowType { get; }

        internal List<object> Rows { get; } = new List<object>();
    }

    /// <summary>One stream of a statement: its name (alias or type/window name) and its class.</summary>
    internal sealed class StreamSpec
    {
        internal StreamSpec(string name, Type type, NamedWindow window, int position)
        {
            Name = name;
            Type = type;
            Window = window;
            Position = position;
        }

        internal string Name { get; }

        internal Type Type { get; }

        /// <summary>The named window this stream reads, or null for an event stream.</summary>
        internal NamedWindow Window { get; }

        /// <summary>Position of the stream in the EPL text, for error messages.</summary>
        internal int Position { get; }
    }

    /// <summary>What a statement does when an event of its trigger type arrives.</summary>
    internal abstract class StatementLogic
    {
        protected StatementLogic(Type triggerType)
        {
            TriggerType = triggerType;
        }

        /// <summary>The event class that triggers the statement, or null if no event does.</summary>
        internal Type TriggerType { get; }

        /// <summary>Handles one event; returns the rows for the listeners, or null.</summary>
        internal virtual EventBean[] Process(object theEvent)
        {
            return null;
        }
    }

    /// <summary>create window W.win:keepall() as select * from T</summary>
    internal sealed class CreateWindowLogic : StatementLogic
    {
        internal CreateWindowLogic(NamedWindow window)
            : base(null)
        {
            Window = window;
        }

        internal NamedWindow Window { get; }
    }

    /// <summary>insert into W select * from T</summary>
    internal sealed class InsertIntoLogic : StatementLogic
    {
        private readonly NamedWindow window;

        internal InsertIntoLogic(Type sourceType, NamedWindow window)
            : base(sourceType)
        {
            this.window = window;
        }

        internal override EventBean[] Process(object theEvent)
        {
            window.Rows.Add(theEvent);
            return null;
        }
    }

    /// <summary>on D [as d] delete from W [as a] [where expr]; the trigger is stream 0, the row stream 1.</summary>
    internal sealed class OnDeleteLogic : StatementLogic
    {
        private readonly NamedWindow window;
        private readonly Expr where;

        internal OnDeleteLogic(Type triggerType, NamedWindow window, Expr where)
            : base(triggerType)
        {
            this.window = window;
            this.where = where;
        }

        internal override EventBean[] Process(object theEvent)
        {
            object[] events = { theEvent, null };
            List<object> rows = window.Rows;
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                events[1] = rows[i];
                if (where == null || Expr.IsTrue(where.Evaluate(events)))
                {
                    rows.RemoveAt(i);
                }
            }
            return null;
        }
    }

    /// <summary>A named expression of the select list, such as 'text' as Result.</summary>
    internal sealed class SelectColumn
    {
        internal SelectColumn(string name, Expr expression)
        {
            Name = name;
            Expression = expression;
        }

        internal string Name { get; }

        internal Expr Expression { get; }
    }

    /// <summary>
    /// select * [, expr as name ...] from one event stream, or from a named window and an event
    /// stream in either order. It is evaluated when an event of the event stream arrives; with a
    /// window, once per window row in insertion order.
    /// </summary>
    internal sealed class SelectLogic : StatementLogic
    {
        private readonly StreamSpec[] streams;
        private readonly List<SelectColumn> columns;
        private readonly Expr where;
        private readonly int eventIndex;
        private readonly int windowIndex;

        internal SelectLogic(StreamSpec[] streams, List<SelectColumn> columns, Expr where)
            : base(streams[streams[0].Window == null ? 0 : 1].Type)
        {
            this.streams = streams;
            this.columns = columns;
            this.where = where;
            eventIndex = streams[0].Window == null ? 0 : 1;
            windowIndex = streams.Length == 2 ? 1 - eventIndex : -1;
        }

        internal override EventBean[] Process(object theEvent)
        {
            object[] events = new object[streams.Length];
            events[eventIndex] = theEvent;
            if (windowIndex < 0)
            {
                return Matches(events) ? new[] { MakeRow(events) } : null;
            }
            List<EventBean> result = new List<EventBean>();
            foreach (object row in streams[windowIndex].Window.Rows)
            {
                events[windowIndex] = row;
                if (Matches(events))
                {
                    result.Add(MakeRow(events));
                }
            }
            return result.ToArray();
        }

        private bool Matches(object[] events)
        {
            return where == null || Expr.IsTrue(where.Evaluate(events));
        }

        /// <summary>
        /// The wildcard part is the event itself for one stream, or a map of stream name to bean
        /// in from-clause order for two; with extra columns it is paired with a column map.
        /// </summary>
        private EventBean MakeRow(object[] events)
        {
            object wildcard;
            if (streams.Length == 1)
            {
                wildcard = events[0];
            }
            else
            {
                Dictionary<string, object> beans = new Dictionary<string, object>();
                for (int i = 0; i < streams.Length; i++)
                {
                    beans.Add(streams[i].Name, new EventBean(events[i]));
                }
                wildcard = beans;
            }
            if (columns.Count == 0)
            {
                return new EventBean(wildcard);
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SelectColumn column in columns)
            {
                values.Add(column.Name, column.Expression.Evaluate(events));
            }
            return new EventBean(new Pair<object, IDictionary<string, object>>(wildcard, values));
        }
    }
}
