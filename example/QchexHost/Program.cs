/*
 * Wires the Qchex module into a Unity container holding one event aggregator and one ATV service,
 * which the module and this host share. The case is attached to the views before FileOpenedEvent
 * is published, and HasResults is set before PostRunCompletedEvent, so a handler that reads them
 * finds them set. The navigator is printed after opening and again after a run.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Events;
using BelneLia.EDR.Modules.QchexViews;
using BelneLia.Visualisation.CommonShell;
using Microsoft.Practices.Composite.Events;
using Unity;
#endregion

namespace QchexHost
{
    // Does the EDR shell's part for the Qchex module: loads it, opens a Qchex case from the arguments
    // (Name=Value each; --run stands in for a finished calculation) and prints what the navigator shows.
    // It opens no form: the views are WPF.
    internal static class Program
    {
        private static void Main(string[] args)
        {
            ATVService service = new ATVService(AppContext.BaseDirectory);
            IEventAggregator eventAggregator = new EventAggregator();
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance(eventAggregator);
            container.RegisterInstance<IATVService>(service);
            container.RegisterType<IScreenFactoryCatalog, ScreenFactoryCatalog>();
            container.RegisterType<ICommonShellViewRegistry, CommonShellViewRegistry>();
            // Unity resolves an interface only through a mapping, and none for IQchexAppViews is
            // registered here, so the next resolve must stay after this initialization.
            container.Resolve<QchexModule>().Initialize();
            IQchexAppViews appViews = container.Resolve<IQchexAppViews>();

            ATVApp qchexCase = new ATVApp("Qchex", service);
            foreach (string arg in args.Where(arg => arg.Contains('=')))
            {
                // Splits at the first '=' only, so "A=B=C" sets A to "B=C".
                string[] variable = arg.Split('=', 2);
                qchexCase.Scalars[variable[0]].set_Value(null, ParseValue(variable[1]));
            }

            appViews.ATVApplication = qchexCase;
            eventAggregator.GetEvent<FileOpenedEvent>().Publish(
                new FileOpenedEventArgs { VisibleApps = new List<string> { "Qchex" } });
            appViews.SetNodeStatus();
            PrintNavigator(appViews);
            Console.WriteLine("Variables:");
            foreach (var variable in qchexCase.Scalars)
            {
                // Invariant culture prints a parsed 2.5 as 2.5 under any locale, and a null value
                // prints as nothing.
                Console.WriteLine("  {0} = {1} ({2}, {3})", variable.Key,
                    Convert.ToString(variable.Value.get_Value(null), CultureInfo.InvariantCulture),
                    variable.Value.Enabled ? "enabled" : "disabled",
                    variable.Value.Required ? "required" : "not required");
            }

            // Matches only the exact argument --run, anywhere in the list.
            if (args.Contains("--run"))
            {
                Console.WriteLine("Run completed.");
                qchexCase.HasResults = true;
                eventAggregator.GetEvent<PostRunCompletedEvent>().Publish("Qchex");
                PrintNavigator(appViews);
            }
        }

        // A whole number as an int, another number as a double, else the text.
        private static object ParseValue(string text)
        {
            // Whole numbers beyond int's range, such as 3000000000, fail here and come back as
            // double.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int whole))
            {
                return whole;
            }
            // Float allows a sign, a decimal point and an exponent but no group separator, so
            // "1e3" gives 1000.0 while "3,5" stays text.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                return number;
            }
            return text;
        }

        /// <summary>
        /// Called after opening and again after a run, so the two listings can be compared.
        /// </summary>
        private static void PrintNavigator(IQchexAppViews appViews)
        {
            Console.WriteLine("Forms:");
            foreach (string key in appViews.FormKeys)
            {
                Console.WriteLine("  {0} {1}", key, appViews.IsFormEnabled(key) ? "enabled" : "disabled");
            }
            Console.WriteLine("Print list:");
            foreach (PrintableNode node in appViews.GetPrintableNodes())
            {
                Console.WriteLine("  {0} / {1}", node.FolderName, node.Description);
            }
        }
    }
}
