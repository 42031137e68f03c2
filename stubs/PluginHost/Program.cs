// Stand-in for the host program that loads the plugins, which can't be had here. It loads one
// plugin, keeps its settings in memory, prints what the plugin raises and drives it from
// standard input, one call per line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using VectirInterface;

namespace PluginHost
{
    class Program
    {
        const string Usage = "Lines: string SINK TEXT | int SINK N | list SINK A,B,... | image SINK FILE | run COMMAND"
            + " | runext COMMAND VALUE... | ext COMMAND | refresh SOURCE | dialog | quit";

        static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        // The last value the host set on each sink, sent again when the plugin asks for it.
        static readonly Dictionary<int, Func<bool>> lastSet = new Dictionary<int, Func<bool>>();

        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: PluginHost.exe PLUGIN.dll [KEY=VALUE...]");
                return 1;
            }
            foreach (string pair in args.Skip(1))
            {
                int split = pair.IndexOf('=');
                settings[pair.Substring(0, split)] = pair.Substring(split + 1);
            }

            IVectir plugin = Load(args[0]);
            plugin.BindGetSettingDelegate(key => settings.TryGetValue(key, out string value) ? value : null);
            plugin.BindSaveSettingDelegate((key, value) =>
            {
                settings[key] = value;
                Console.WriteLine("setting " + key + " = " + value);
                return true;
            });
            plugin.BindRefreshDatasinkDelegate(Refresh);
            plugin.PluginEvent += (sender, e) => Console.WriteLine("event " + e.EventName);
            plugin.DataSourceEvent += (sender, e) => Console.WriteLine("data " + e.DataID + " = " + Show(e.Data));
            plugin.PluginLogEvent += (sender, e) => Console.WriteLine("log " + e.Category + ": " + e.Message);

            plugin.Initialise();
            plugin.EnablePlugin();
            Describe(plugin);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    break;
                try
                {
                    Console.WriteLine(Call(plugin, words));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
                }
            }
            plugin.ClosePlugin();
            return 0;
        }

        static IVectir Load(string path)
        {
            Type[] types;
            try
            {
                types = Assembly.LoadFrom(path).GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Under Mono the WPF dialog types can't load; the plugin class still can.
                types = ex.Types.Where(t => t != null).ToArray();
            }
            Type pluginType = types.First(t => t.IsClass && !t.IsAbstract && typeof(IVectir).IsAssignableFrom(t));
            return (IVectir)Activator.CreateInstance(pluginType);
        }

        static void Refresh(int dataID)
        {
            // Answered from a thread of its own, so the plugin's call returns first.
            new Thread(() =>
            {
                Func<bool> set;
                lock (lastSet)
                    lastSet.TryGetValue(dataID, out set);
                if (set != null)
                    Console.WriteLine("refreshed sink " + dataID + ": " + set());
            }).Start();
        }

        static string Call(IVectir plugin, string[] words)
        {
            int id = 0;
            if (words.Length > 1 && !int.TryParse(words[1], out id))
                return Usage;
            string rest = words.Length > 2 ? words[2] : "";
            switch (words[0])
            {
                case "string":
                    return Set(id, () => plugin.SetStringData(id, rest));
                case "int":
                    int number = int.Parse(rest);
                    return Set(id, () => plugin.SetIntegerData(id, number));
                case "list":
                    List<string> items = rest.Split(',').ToList();
                    return Set(id, () => plugin.SetStringList(id, items));
                case "image":
                    Image image = Image.FromFile(rest);
                    return Set(id, () => plugin.SetImageData(id, image));
                case "run":
                    return plugin.RunStandardCommand(id).ToString();
                case "runext":
                    List<CommandPayload> payload = rest.Split(' ').Select(value => int.TryParse(value, out int n)
                        ? new CommandPayload { IntegerData = n } : new CommandPayload { StringData = value }).ToList();
                    return plugin.RunExtendedCommand(id, payload).ToString();
                case "ext":
                    ExtendedCommand command = plugin.GetExtendedCommand(id);
                    Console.WriteLine("got " + Show(command));
                    return "edited " + Show(plugin.EditExtendedCommand(id, command));
                case "refresh":
                    return plugin.RefreshDataSource(id).ToString();
                case "dialog":
                    plugin.ShowPluginDialog();
                    return "dialog closed";
                default:
                    return Usage;
            }
        }

        static string Set(int dataID, Func<bool> set)
        {
            lock (lastSet)
                lastSet[dataID] = set;
            return set().ToString();
        }

        static string Show(object data)
        {
            if (data is List<string> list)
                return string.Join(", ", list);
            if (data is Image image)
                return "image " + image.Width + "x" + image.Height;
            if (data is ExtendedCommand command)
                return command.Name + " (" + string.Join("; ", command.Payload.Select(p => p.StringData ?? p.IntegerData.ToString()))
                    + ")" + (command.CommandUpdated ? " updated" : "");
            return data == null ? "null" : data.ToString();
        }

        static void Describe(IVectir plugin)
        {
            Image icon = plugin.Icon;
            Console.WriteLine(plugin.PluginName + ", ID " + plugin.PluginID + ", type " + plugin.TypeOfPlugin + ", by " + plugin.Author
                + ", icon " + icon.Width + "x" + icon.Height + ", built " + plugin.ReleaseDate);
            Print("Commands:", plugin.CommandGroups.Select(g => g.GroupName + ": " + string.Join(", ", g.Commands.Select(c => c.ID + " " + c.Name))));
            Print("Events:", plugin.EventGroups.Select(g => g.GroupName + ": " + string.Join(", ", g.Events.Select(e => e.ID + " " + e.Name))));
            Print("Data sources:", plugin.DataSourceGroups.Select(g => g.GroupName + ": " + string.Join(", ", g.DataList.Select(d => d.ID + " " + d.Name))));
            Print("Data sinks:", plugin.DataSinkGroups.Select(g => g.GroupName + ": " + string.Join(", ", g.DataList.Select(d => d.ID + " " + d.Name))));
            Console.WriteLine(Usage);
        }

        static void Print(string title, IEnumerable<string> groups)
        {
            Console.WriteLine(title);
            foreach (string group in groups)
                Console.WriteLine("  " + group);
        }
    }
}
