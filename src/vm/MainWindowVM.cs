/*
 * Main window view model that holds the list of port bundles shown in a tabbed tree. It loads them
 * from the registry and keeps them in step with a background service reached through
 * Control.Instance. Bundles are read from per-id registry subkeys, turned into typed Bundle
 * objects with In and Out ports, stored in the bundles list and grouped into one Category per tab
 * type. TabChanged then builds the Ports collection the view binds to: a flat list for one type,
 * or the non-empty categories for the All tab. Loading waits for Start and reruns whenever the
 * service connection or the Pro state changes, each time after ResetBundles has emptied
 * everything. New bundles take free names from the service's virtual ports and the system serial
 * map, while backup, restore and deletes go through the service before the local lists are
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Timers;

using Reactive.Bindings.Extensions;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

using Eltima;
using vspd.panes;

namespace vspd.vm
{
    public class MainWindowVM : MainWindowVMBase
    {
        /// <summary>
        /// Registry path used twice: under HKLM it holds service options plus one subkey per bundle
        /// id, and under HKCU it holds the ConfirmDelete preference.
        /// </summary>
        private const string REG_KEY = @"SOFTWARE\TalnoRo\VspdPro";

        /// <summary>
        /// Set by Start; until then connection and Pro changes only clear the lists and never load
        /// bundles, so the view stays empty until the window is ready.
        /// </summary>
        private bool started;
        /// <summary>
        /// Source of the numeric suffix in generated bundle ids, tracked separately for each bundle
        /// type.
        /// </summary>
        private Counter<BundleType> counter = new Counter<BundleType>();
        private ObservableCollection<TreeItem> ports = new ObservableCollection<TreeItem>();
        private List<Bundle> bundles = new List<Bundle>();
        /// <summary>
        /// One Category per bundle type, built in the constructor from Tabs without AllTab, so
        /// AddBundle and RemoveBundle can rely on First finding a match for every listed type.
        /// </summary>
        private List<Category> categories;
        /// <summary>
        /// Read once, when the instance is created, by LoadSharedPorts; it maps a shared port name
        /// to its per-application permissions, and ParsePortSettings attaches these to ports in
        /// Shared mode.
        /// </summary>
        private readonly IDictionary<string, SortedDictionary<string, Permission>> sharedPorts = LoadSharedPorts();

        /// <summary>
        /// Assumes the main window's DataContext is this view model; the cast throws if it is
        /// anything else.
        /// </summary>
        public static MainWindowVM Instance => (MainWindowVM)Application.Current.MainWindow.DataContext;

        /// <summary>
        /// Index 0 must be AllTab, because the constructor skips the first entry when it builds
        /// categories. AllTab is a static field, so it is already set when this instance
        /// initializer runs.
        /// </summary>
        public ObservableCollection<TabVM> Tabs { get; } = new ObservableCollection<TabVM>
        {
            AllTab,
            new TabVM("tab-pair.png", Properties.Resources.Tab_Pair, BundleType.Pair),
            new TabVM("tab-split.png", Properties.Resources.Tab_Split, BundleType.Split),
            new TabVM("tab-join.png", Properties.Resources.Tab_Join, BundleType.Join),
            new TabVM("tab-merge.png", Properties.Resources.Tab_Merge, BundleType.Merge),
            new TabVM("tab-switch.png", Properties.Resources.Tab_Switch, BundleType.Switch),
            new TabVM("tab-redirect.png", Properties.Resources.Tab_Redirect, BundleType.Redirect),
            new TabVM("tab-share.png", Properties.Resources.Tab_Share, BundleType.Share),
            new TabVM("tab-complex.png", Properties.Resources.Tab_Complex, BundleType.Complex),
            new TabVM("tab-loopback.png", Properties.Resources.Tab_Loopback, BundleType.Loopback),
        };

        /// <summary>
        /// The tab with no BundleType; code tests for it by checking BundleType against null.
        /// </summary>
        public static readonly TabVM AllTab = new TabVM("tab-all.png");
        private TabVM selectedTab = AllTab;

        public MainWindowVM()
        {
            // Only tabs with a type become categories; Value is safe because AllTab was skipped.
            categories = Tabs.Skip(1).Select((t) => new Category(t.BundleType.Value, t.Category)).ToList();
            // Relies on selectedTab already being AllTab from its initializer, so the factory pane
            // is shown first.
            ShowDefaultPane();

            HideAdCmd = new Command(
                (_) =>
                {
                    AdVisibility = Visibility.Hidden;
                },
                null
            );
            CreateCmd = new Command(
                (p) =>
                {
                    if (p != null)
                    {
                        // The command parameter is the bundle type to create; a null parameter is
                        // ignored, and the can-execute check also rejects it.
                        CreateNew((BundleType)p);
                    }
                },
                (p) => p != null && !(ActivePane is EditorFrame)
            );
            BackupCmd = new Command(
                (_) =>
                {
                    Backup();
                },
                null
            );
            RestoreCmd = new Command(
                (_) =>
                {
                    Restore();
                },
                (_) => !(ActivePane is EditorFrame)
            );
            // A share's application is edited in the share's editor, one of another bundle's
            // shared port in that port's own editor.
            EditAppCmd = new Command(
                (p) =>
                {
                    // The can-execute check has already confirmed the parameter is a
                    // SharedPortApp, so this cast cannot fail when invoked through the command.
                    var app = (SharedPortApp)p;
                    if (Selected is share.Share share)
                        share.EditApp(app);
                    else
                        EditSharedPort(app.Port, app);
                },
                (p) => p is SharedPortApp && !(ActivePane is EditorFrame)
            );

            Control.Instance.UpdateLicense();
            // The true argument pushes the current connection state at subscription, so the lists
            // are reset and a missing service is reported straight away.
            Control.Instance.ObserveProperty(c => c.IsConnected, true).ObserveOnUIDispatcher().Subscribe(
                (connected) =>
                {
                    // Every change, connect or disconnect, first discards all local bundles, so a
                    // reconnect reloads from scratch instead of merging.
                    ResetBundles();
                    if (connected)
                    {
                        if (started)
                        {
                            LoadBundles();
                        }
                    }
                    else
                    {
                        Alert.Notify(Properties.Resources.Alert_NoService, MessageBoxImage.Hand);
                    }
                }
            );
            // Non-Pro mode hides every bundle except Pair ones (see LoadBundle), so a Pro change
            // needs a full reload. Here false means only later changes are observed.
            Control.Instance.ObserveProperty(c => c.IsPro, false).ObserveOnUIDispatcher().Subscribe(
                (isPro) =>
                {
                    if (!Control.Instance.IsConnected || !started)
                        return;
                    ResetBundles();
                    LoadBundles();
                }
            );
        }

        private void ResetBundles()
        {
            // A new collection goes through the Ports setter, which moves the change handler and
            // refreshes the visibility bindings.
            Ports = new ObservableCollection<TreeItem>();
            Selected = null;
            bundles.Clear();
            foreach (var category in categories)
                category.Children.Clear();
        }

        /// <summary>
        /// Builds ids shaped as type, '#', number. If the value returned by the counter gives an id
        /// already used, for example Pair#3 when Pair#3 was loaded from the registry, it asks the
        /// counter again until the id is free.
        /// </summary>
        public string NewBundleId(BundleType bundleType)
        {
            string id = null;
            do
            {
                id = String.Format("{0}#{1}", bundleType, counter.Add(bundleType));
            } while (bundles.Any((b) => b.Id == id));

            return id;
        }

        public ObservableCollection<TreeItem> Ports
        {
            get => ports;
            set
            {
                // Guards against reassigning the same collection, which would otherwise
                // unsubscribe and resubscribe the handler.
                if (Object.Equals(Ports, value))
                {
                    return;
                }

                var old = ports;
                // The handler moves only when SetField reports a change, so the old collection
                // stops driving the placeholder and list visibility.
                if (SetField(ref ports, value, nameof(Ports)))
                {
                    old.CollectionChanged -= Ports_CollectionChanged;
                    ports.CollectionChanged += Ports_CollectionChanged;
                }

                // These notifications are raised even when SetField reported no change, so
                // bindings always re-read visibility after an assignment.
                OnPropertyChanged(nameof(ListVisibility));
                OnPropertyChanged(nameof(ListPlaceholderVisibility));
                OnPropertyChanged(nameof(Ports));
            }
        }

        private void Ports_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Adding or clearing items changes Count, which both visibility properties are derived
            // from.
            OnPropertiesChanged(nameof(ListVisibility), nameof(ListPlaceholderVisibility));
        }

        public override Visibility ListVisibility => Ports.Count == 0 ? Visibility.Hidden : Visibility.Visible;
        public override Visibility ListPlaceholderVisibility => Ports.Count == 0 ? Visibility.Visible : Visibility.Hidden;

        public Command CreateCmd { get; }
        protected override void ShowDefaultPane()
        {
            // The All tab shows the pane for picking a bundle type; a typed tab shows the wizard
            // pane. Both bind to this view model.
            ActivePane = SelectedTab.BundleType == null ? new FactoryPane() : new WizardPane() as FrameworkElement;
            ActivePane.DataContext = this;
        }

        public Command BackupCmd { get; }
        public Command RestoreCmd { get; }

        /// <summary>
        /// Wiring values of all current bundles, with null ones dropped by OfType&lt;int&gt;; a new
        /// set is built on every read.
        /// </summary>
        public HashSet<int> Wirings => new HashSet<int>(
                    bundles.Select(b => b.Wiring).OfType<int>()
                );
        private void Backup()
        {
            // Exporting needs a connected service and a loaded list; otherwise the command does
            // nothing.
            if (!(Control.Instance.IsConnected && started))
                return;

            var dialog = new Microsoft.Win32.SaveFileDialog()
            {
                FileName = "vspd_config",
                AddExtension = true,
                DefaultExt = ".json",
                Filter = "JSON Files (.json)|*.json"
            };
            // A cancelled or closed dialog returns false or null, and both stop here.
            if (dialog.ShowDialog() != true)
                return;
            string json = Control.Instance.Export();
            try
            {
                // A null export writes nothing and shows no message. A written file is UTF-8
                // without a byte order mark.
                if (json != null)
                    File.WriteAllText(dialog.FileName, json, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                // Failures while writing, such as a locked or read-only path, are shown to the
                // user and leave the bundle list unchanged.
                Alert.Notify(ex.Message, MessageBoxImage.Hand);
            }
        }

        private void Restore()
        {
            if (!(Control.Instance.IsConnected && started))
                return;
            var dialog = new Microsoft.Win32.OpenFileDialog()
            {
                FileName = "vspd_config",
                AddExtension = true,
                DefaultExt = ".json",
                Filter = "JSON Files (.json)|*.json"
            };

            if (dialog.ShowDialog() != true)
                return;
            try
            {
                var json = File.ReadAllText(dialog.FileName);
                // JObject.Parse throws on text that is not a JSON object, so bad files are caught
                // before being sent to the service.
                if (JObject.Parse(json) == null)
                    throw new NullReferenceException();
                // A rejected import is turned into an exception so it reaches the same catch and
                // message as a parse failure.
                if (!Control.Instance.Import(json))
                    throw new ArgumentException();
            }
            catch
            {
                Alert.Notify("The file you specified is not valid.", MessageBoxImage.Hand);
                return;
            }

            // After a successful import, the local list is rebuilt from the registry rather than
            // from the file.
            ResetBundles();
            LoadBundles();
        }

        /// <summary>
        /// Keeps the flat list and the category tree in step; the view itself is refreshed later by
        /// TabChanged.
        /// </summary>
        private void AddBundle(Bundle bundle)
        {
            bundles.Add(bundle);
            categories.First(c => c.type == bundle.Type).Children.Add(bundle);
        }

        private void CreateNew(BundleType hint)
        {
            // CreateCmd's can-execute already blocks this while an editor is open. Reaching it
            // anyway throws.
            if (ActivePane is EditorFrame)
                throw new InvalidProgramException();

            // Without Pro only Pair bundles can be created; any other type only offers the upgrade
            // link and creates nothing.
            if (!Control.Instance.IsPro && hint != BundleType.Pair)
            {
                if (Alert.Confirm(Properties.Resources.Msg_Pro, MessageBoxImage.Exclamation,
                            Properties.Resources.Wizard_Upgrade,
                            Properties.Resources.Alert_Btn_Cancel))
                {
                    Url.Open(Url.PRO);
                }

                return;
            }
            // On the All tab, the new bundle's category is expanded so it is visible. On a tab for
            // another type, the view switches to All; on the matching tab nothing changes.
            if (SelectedTab.BundleType == null)
            {
                categories.First(c => c.type == hint).IsExpanded = true;
            }
            else if (SelectedTab.BundleType != hint)
            {
                SelectedTab = AllTab;
            }

            Bundle CreateBundleNew(BundleType bundleType)
            {
                // Busy ports are those used by existing bundles plus the service's current virtual
                // ports.
                var busyPorts = GetBusyPorts();
                // Up to two unused names for new virtual ports; names found in the system serial
                // map, virtual or not, are excluded.
                var freePorts = busyPorts.EnumFreePorts().Except(EnumRealPorts().Keys).Take(2).ToArray();
                // Up to two unused hardware ports, in the string order of GetRealPorts. Bundle
                // types that use them get FirstOrDefault or the whole array, which may be empty.
                var realPorts = GetRealPorts().Except(busyPorts.ports).Take(2).ToArray();
                switch (bundleType)
                {
                    case BundleType.Pair:
                        return new Pair(freePorts[0], freePorts[1]);
                    case BundleType.Split:
                        return new split.Split(realPorts.FirstOrDefault(), freePorts);
                    case BundleType.Join:
                        return new join.Join(freePorts[0], realPorts);
                    case BundleType.Merge:
                        return new merge.Merge(freePorts);
                    case BundleType.Switch:
                        // Switch bundles are refused on Arm64 with a notice, and the null return
                        // stops creation.
                        if (CDLL.IsRunningOnArm64())
                        {
                            Alert.Notify(Properties.Resources.NoArm_Switch, MessageBoxImage.Exclamation);
                            return null;
                        }
                        return new switch_.Switch(freePorts[0], realPorts);
                    case BundleType.Redirect:
                        return new redirect.Redirect(realPorts.FirstOrDefault(), freePorts[0]);
                    case BundleType.Share:
                        return new share.Share(realPorts.FirstOrDefault());
                    case BundleType.Complex:
                        return new complex.Complex(freePorts[0], freePorts[1]);
                    case BundleType.Loopback:
                        return new loopback.Loopback(freePorts[0]);
                    default:
                        return null;
                }
            }

            var bundle = CreateBundleNew(hint);
            if (bundle is null)
            {
                return;
            }
            // New bundles take the service-wide strict baud rate default loaded from the driver
            // key.
            bundle.StrictBaudrate = StrictBaudrateDefault;
            // IsCreated marks the bundle as not yet committed; GetBusyPorts and CommitEdit depend
            // on it.
            bundle.IsCreated = true;
            AddBundle(bundle);
            // Rebuilds Ports so the new bundle appears under the current tab before it is
            // selected.
            this.TabChanged(SelectedTab);

            // A one-shot timer defers selection by 50 ms, so it happens after the rebuilt Ports
            // collection has been handed to the view.
            var timer = new Timer()
            {
                Interval = 50,
                Enabled = true,
                AutoReset = false,
            };
            timer.Elapsed += (s, e) =>
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the selection
                // change is marshalled to the UI dispatcher.
                Application.Current.Dispatcher.InvokeAsync(
                () => bundle.IsSelected = true);
            };
            timer.Start();
        }

        public BusyPorts GetBusyPorts(Bundle current = null)
        {
            // Names of every port in the other bundles. Passing the edited bundle as current
            // leaves its own ports out, so they stay available to it.
            var busyPorts = bundles.Where(b => b != current)
                .SelectMany(b => b.In.Concat(b.Out))
                .Select(p => p.Name);
            var virtPorts = Control.Instance.ListVirtualPorts().Select(p => p.Name);
            var virtPortModes = new PortMode[] { PortMode.Virtual, PortMode.VSPD };
            // For a bundle already stored in the service, its own Virtual and VSPD ports also
            // appear in the service's virtual port list. They are removed here so its editor does
            // not see them as taken. A newly created bundle has none registered yet, so nothing is
            // removed.
            if (current != null && !current.IsCreated)
            {
                virtPorts = virtPorts.Except(
                    current.In.Concat(current.Out).Where(
                            p => virtPortModes.Contains(p.Mode)
                        ).Select(p => p.Name)
                );
            }
            // Duplicates are removed because a port can be both in a bundle and in the service's
            // virtual list.
            return new BusyPorts() { ports = busyPorts.Concat(virtPorts).Distinct().ToList() };
        }

        /// <summary>
        /// Unlike GetBusyPorts, this covers all bundles and keeps duplicates.
        /// </summary>
        public IEnumerable<string> GetUsedPorts()
            => bundles.SelectMany(p => p.In.Concat(p.Out))
                .Select(p => p.Name);

        protected override void RemoveBundle(Bundle bundle)
        {
            // The pane is reset first so no info or editor pane stays bound to the bundle being
            // removed.
            ShowDefaultPane();
            bundles.Remove(bundle);
            categories.First(c => c.type == bundle.Type).Children.Remove(bundle);
            if (bundle.IsSelected)
                bundle.IsSelected = false;
            if (bundle == Selected)
                Selected = null;
            // Rebuilding the tab makes the bundle disappear from the visible list; emptied
            // categories drop out on the All tab.
            TabChanged(SelectedTab);
        }

        public Dictionary<string, bool> EnumRealPorts()
        {
            // The SERIALCOMM key lists serial ports: each value name is a device and its data is
            // the port name. A missing key yields an empty map.
            using (var rkSerial = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                var ports = new Dictionary<string, bool>();
                if (rkSerial == null)
                    return ports;

                foreach (string dev in rkSerial.GetValueNames())
                {
                    bool HasPrefix(string prefix) => dev.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase);

                    var port = (string)rkSerial.GetValue(dev);
                    // Several devices can report the same port. Reading the earlier flag keeps a
                    // port virtual once any of its devices matched.
                    if (!ports.TryGetValue(port, out var isVirtual))
                        isVirtual = false;
                    // A device counts as virtual when its name matches one of these prefixes, or
                    // when it starts with the device prefix and ends with the given suffix;
                    // matching ignores case.
                    bool isVirtualDevice = HasPrefix(@"\Device\VSerial")
                            || HasPrefix(@"\Device\SharedSerial")
                            || HasPrefix(@"SerailShare_")
                            || (HasPrefix(@"\Device\") && dev.EndsWith("SerSwUnic2"));
                    ports[port] = isVirtual || isVirtualDevice;
                }

                return ports;
            }
        }

        /// <summary>
        /// Non-virtual ports in plain string order, so COM10 comes before COM2.
        /// </summary>
        public IEnumerable<string> GetRealPorts() =>
            EnumRealPorts().Where(kv => !kv.Value).OrderBy(kv => kv.Key).Select(kv => kv.Key);

        /// <summary>
        /// Reads share permissions from the 64-bit registry view regardless of the process's
        /// bitness. Each port subkey's Permissions subkey holds one value per application.
        /// </summary>
        private static IDictionary<string, SortedDictionary<string, Permission>> LoadSharedPorts()
        {
            var ports = new Dictionary<string, SortedDictionary<string, Permission>>();
            using (var rkShares = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                .OpenSubKey(@"SOFTWARE\ELTIMA Software\SharedSerialPorts2"))
            {
                if (rkShares == null)
                    return ports;
                foreach (var name in rkShares.GetSubKeyNames())
                {
                    using (var rkPortPerm = rkShares.OpenSubKey(name + @"\Permissions"))
                    {
                        if (rkPortPerm == null)
                            continue;
                        var apps = new SortedDictionary<string, Permission>();
                        foreach (var entry in rkPortPerm.GetValueNames())
                        {
                            try
                            {
                                // Values that are not DWORDs fail the cast and are skipped by the
                                // empty catch, so one bad entry does not drop the port.
                                apps[entry] = (Permission)(int)rkPortPerm.GetValue(entry);
                            }
                            catch (Exception) { }
                        }

                        // Ports with no readable permissions are left out; ParsePortSettings then
                        // leaves their Permissions untouched.
                        if (apps.Count > 0)
                            ports[name] = apps;
                    }
                }
            }
            return ports;
        }

        public void Start()
        {
            // Set before loading so later connection and Pro changes know they may reload.
            started = true;
            LoadBundles();
        }

        private void LoadBundles()
        {
            // True only when the value exists and equals 1; a missing key or value reads as false.
            bool ReadOptionEx(RegistryKey rk, string name) => (int?)rk?.GetValue(name) == 1;
            using (var rkOptions = Registry.LocalMachine.OpenSubKey(REG_KEY))
            using (var rkDriver = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\evserial9"))
            {
                bool ReadOption(string name) => ReadOptionEx(rkOptions, name);
                // Four options come from the application key, but StrictBaudrate comes from the
                // driver's service key.
                options = new ServiceOptions()
                {
                    RetryOpen = ReadOption("AutoOpen"),
                    IgnoreErrors = ReadOption("IgnoreError"),
                    MainPortOnly = ReadOption("SendDataOnlyMainPort"),
                    SupportPrinters = ReadOption("Prints"),
                    StrictBaudrate = ReadOptionEx(rkDriver, "StrictBaudrate"),
                };

                if (rkOptions != null)
                {
                    // Every subkey of the application key is treated as a bundle, with the subkey
                    // name used as its id.
                    foreach (var id in rkOptions.GetSubKeyNames())
                    {
                        using (var rkBundle = rkOptions.OpenSubKey(id))
                        {
                            var bundle = LoadBundle(rkBundle, id);
                            if (bundle is null)
                            {
                                continue;
                            }
                            AddBundle(bundle);
                        }
                    }
                }
            }
            TabChanged(SelectedTab);
            // A null property name tells bindings, by the INotifyPropertyChanged convention, that
            // every property may have changed; this covers the new options too.
            OnPropertyChanged(null);
        }

        private Bundle LoadBundle(RegistryKey rk, string id)
        {
            Bundle CreateBundle(int type)
            {
                return ServiceBundleType.ToBundleType(type) switch
                {
                    BundleType.Split => new split.Split(),
                    BundleType.Join => new join.Join(),
                    BundleType.Redirect => new redirect.Redirect(),
                    BundleType.Share => new share.Share(),
                    BundleType.Complex => new complex.Complex(),
                    BundleType.Switch => new switch_.Switch(),
                    BundleType.Merge => new merge.Merge(),
                    BundleType.Pair => new Pair(),
                    BundleType.Loopback => new loopback.Loopback(),
                    _ => null
                };
            }
            // Subkeys without a type value are skipped without a log entry.
            int? type = (int?)rk.GetValue("type");
            if (type is null)
            {
                return null;
            }

            // Without Pro, non-Pair bundles are skipped even though they stay in the registry, so
            // they come back after a Pro reload.
            if (!Control.Instance.IsPro && ServiceBundleType.ToBundleType(type.Value) != BundleType.Pair)
            {
                return null;
            }

            var bundle = CreateBundle(type.Value);
            if (bundle is null)
            {
                LogVM.Instance.AddLog($"{id}: Invalid bundle type: {type}");
                return null;
            }

            bundle.Id = id;
            if (rk != null)
            {
                // The key's default value, read with the empty name, is the bundle's display name.
                bundle.Name = (string)rk.GetValue("");
                bundle.InMain = (string)rk.GetValue("InMain");
                bundle.OutMain = (string)rk.GetValue("OutMain");
                bundle.User = (string)rk.GetValue("User");
                bundle.StrictBaudrate = (int?)rk.GetValue("StrictBaudrate") == 1;
                // Type-specific settings are read by each bundle subclass from the same key.
                bundle.LoadExtraSettings(rk);

                // Reads the In or Out subkey, where each value name is a port and the data is its
                // settings string. The main port name comes from the InMain or OutMain value of
                // the bundle key.
                void LoadDirection(string subkey, bool bOut)
                {
                    var mainPort = (string)rk.GetValue(subkey + "Main");
                    var ports = bOut ? bundle.Out : bundle.In;
                    // Non-Pro bundles, and Pro bundles with a single port on this side, keep only
                    // one port and never mark it as main.
                    bool hasSinglePort = true;
                    if (bundle is ProBundle pro)
                    {
                        hasSinglePort = bOut ? pro.HasSingleOut : pro.HasSingleIn;
                    }
                    ports.Clear();
                    using (RegistryKey rkDirection = rk.OpenSubKey(subkey))
                    {
                        if (rkDirection == null)
                            return;
                        foreach (var port in rkDirection.GetValueNames())
                        {
                            try
                            {
                                string settings = (string)rkDirection.GetValue(port);
                                var p = new Port(bundle.Type, bOut)
                                {
                                    Name = port,
                                    IsMain = port == mainPort && !hasSinglePort,
                                };
                                ParsePortSettings(p, settings);
                                ports.Add(p);
                                // Stops after the first port added. A port whose parsing throws is
                                // logged and the next one is tried.
                                if (hasSinglePort)
                                    break;
                            }
                            catch (Exception ex)
                            {
                                LogVM.Instance.AddLog($"{id}/{subkey}: Failed to parse '{port}' port settings");
                                LogVM.Instance.AddLog(ex.Message);
                            }
                        }
                    }
                }

                LoadDirection("In", false);
                LoadDirection("Out", true);
            }

            // Runs after both directions are loaded, so any correction sees the complete port
            // lists.
            bundle.FixInvariants();
            return bundle;
        }

        private bool ParsePortSettings(Port port, string settings)
        {
            // The settings text is split on '|' into mode, settings, write flag and read flag.
            // Resizing to five fills missing tokens with null instead of throwing. For example,
            // Real|x|1 gives mode Real, Settings x, CanWrite true, and CanRead false because
            // tokens[3] is null.
            var tokens = settings.Split('|');
            Array.Resize(ref tokens, 5);
            switch (tokens[0])
            {
                // VSPD, Shared and Switcher ports carry no serial settings or access flags, so
                // they return before those are read.
                case "VSPD":
                    port.Mode = PortMode.VSPD;
                    return true;
                case "Shared":
                    port.Mode = PortMode.Shared;
                    // Permissions are looked up by port name in the table read when the view model
                    // was created.
                    if (sharedPorts.TryGetValue(port.Name, out var apps))
                        port.Permissions = apps;
                    return true;
                case "Switcher":
                    port.Mode = PortMode.Switcher;
                    return true;
                case "Real":
                    port.Mode = PortMode.Real;
                    break;
                case "Virtual":
                    port.Mode = PortMode.Virtual;
                    break;
                // An unknown mode leaves the port unchanged and returns false.
                default:
                    return false;
            }
            port.Settings = tokens[1];
            port.CanWrite = tokens[2] == "1";
            port.CanRead = tokens[3] == "1";
            return true;
        }

        public void CommitEdit(IBundleEditorVM editVM)
        {
            // Clearing IsCreated makes GetBusyPorts treat the bundle as stored in the service from
            // now on, and tabs disabled by ShowEditorPane are re-enabled.
            Selected.IsCreated = false;
            AreTabsEnabled = true;
            ShowInfoPane();
        }

        protected override void DeleteAll()
        {
            if (AskWhenDeleting && !Alert.Confirm(Properties.Resources.Confirm_DeleteAll, MessageBoxImage.Exclamation))
            {
                return;
            }
            // Each bundle is deleted from the service one by one, then local lists are cleared
            // without rebuilding tabs and the selection goes, which brings back the default pane.
            foreach (var bundle in bundles)
            {
                Control.Instance.DeleteBundle(bundle.Id);
            }
            bundles.Clear();
            foreach (var category in categories)
            {
                category.Children.Clear();
            }
            // Clearing Ports in place fires CollectionChanged, which updates the list and
            // placeholder visibility without rebuilding the tab.
            Ports.Clear();
            Selected = null;
        }

        /// <summary>
        /// Rebuilds every category from the flat list, skipping types without a category. Clearing
        /// happens at once, but the non-empty filter runs only when the result is enumerated.
        /// </summary>
        private IEnumerable<TreeItem> UpdateCategories()
        {
            foreach (var category in categories)
            {
                category.Children.Clear();
            }
            foreach (var bundle in bundles)
            {
                categories.FirstOrDefault(c => c.type == bundle.Type)?.Children.Add(bundle);
            }
            return categories.Where(c => c.Children.Any());
        }

        public TabVM SelectedTab
        {
            get => selectedTab;
            // Only records the tab and refreshes visibility; building the list and pane is left to
            // TabChanged.
            set
            {
                if (object.Equals(selectedTab, value))
                {
                    return;
                }

                selectedTab = value;
                OnPropertyChanged(nameof(ListVisibility));
                OnPropertyChanged(nameof(ListPlaceholderVisibility));
                OnPropertyChanged(nameof(SelectedTab));
            }
        }

        /// <summary>
        /// Both read options last loaded by LoadBundles; before the first load they are false.
        /// </summary>
        public override bool SupportPrinters => options.SupportPrinters;
        public override bool StrictBaudrateDefault { get => options.StrictBaudrate; }

        /// <summary>
        /// Kept as a class with fields so that single options can be passed by ref to SetOption.
        /// </summary>
        private class ServiceOptions
        {
            internal bool SupportPrinters;
            internal bool StrictBaudrate;
            internal bool RetryOpen;
            internal bool IgnoreErrors;
            internal bool MainPortOnly;
        };
        private ServiceOptions options = new ServiceOptions();

        public bool RetryOpen
        {
            get => options.RetryOpen;
            set
            {
                if (RetryOpen == value)
                {
                    return;
                }

                // Turning RetryOpen on also turns IgnoreErrors on. The assignment inside the
                // argument runs before SetOption, so the service receives both as true. Turning
                // RetryOpen off leaves IgnoreErrors as it was.
                if (value)
                {
                    SetOption(ref options.RetryOpen, options.IgnoreErrors = true, null);
                }
                else
                {
                    SetOption(ref options.RetryOpen, false);
                }
                OnPropertyChanged(nameof(RetryOpen));
            }
        }

        public bool IgnoreErrors
        {
            get => options.IgnoreErrors;
            set
            {
                if (IgnoreErrors == value)
                {
                    return;
                }

                SetOption(ref options.IgnoreErrors, value);
                OnPropertyChanged(nameof(IgnoreErrors));
            }
        }

        /// <summary>
        /// Stores one option, then sends the whole option set to the service, so each call pushes
        /// all five values.
        /// </summary>
        private void SetOption(ref bool option, bool value, [CallerMemberName] string name = "")
        {
            SetField(ref option, value, name);
            Control.Instance.UpdateSettings(options.RetryOpen, options.IgnoreErrors,
                options.SupportPrinters, options.MainPortOnly, options.StrictBaudrate);
        }

        public override bool AskWhenDeleting
        {
            get
            {
                // Read from the current user's hive on each access. A missing key or value counts
                // as confirmation wanted; only an explicit 0 turns it off.
                using (var rkUser = Registry.CurrentUser.OpenSubKey(REG_KEY))
                    return (int?)rkUser?.GetValue("ConfirmDelete") != 0;
            }
        }

        public void TabChanged(object newTab)
        {
            // Takes an object so it can be fed straight from a tab selection; anything other than
            // a TabVM throws on the cast.
            SelectedTab = (TabVM)newTab;
            ShowDefaultPane();
            IEnumerable<TreeItem> items;
            if (SelectedTab.BundleType != null)
            {
                var type = SelectedTab.BundleType;
                // A typed tab lists that type's bundles flat, without category nodes.
                items = bundles.Where(b => b.Type == type);
            }
            else
            {
                // The All tab lists categories that have at least one bundle.
                items = categories.Where(c => c.Children.Count > 0).OfType<TreeItem>();
            }
            Ports = new ObservableCollection<TreeItem>(items);
        }

        public override void DeleteSelected()
        {
            if (Selected == null)
            {
                return;
            }
            if (AskWhenDeleting && !Alert.Confirm(Properties.Resources.Confirm_DeleteSelected, MessageBoxImage.Exclamation))
            {
                return;
            }
            // Removed from the service first, then locally. RemoveBundle also clears Selected and
            // rebuilds the tab.
            Control.Instance.DeleteBundle(Selected.Id);
            RemoveBundle(Selected);
        }

        public override void ShowEditorPane(Bundle bundle, object arg)
        {
            // The editor view model is made by the bundle itself, with this view model and the
            // caller's argument.
            var frame = new EditorFrame()
            {
                DataContext = bundle.CreateEditVM(this, arg)
            };
            ActivePane = frame;
            // Tabs stay disabled until CommitEdit, and the Create, Restore and EditApp commands
            // refuse to run while an EditorFrame is active.
            AreTabsEnabled = false;
        }

        public void EditSharedPort(Port port, SharedPortApp app)
        {
            // Only shared ports can be edited here, and only for a given application.
            if (app == null || port.Mode != PortMode.Shared)
                return;

            var vm = new SharedPortEditorVM(port.Name, port.Permissions, (perms) =>
            {
                // On save, the direction is In when the selected bundle's In list holds the port
                // and Out otherwise. A returned string is an error text for the user.
                if (AppPermission_Save.SavePermissions(port, Selected.Id,
                        Selected.In.Contains(port) ? Direction.In : Direction.Out,
                        perms, false) is string s)
                {
                    Alert.Notify(string.Format(Properties.Resources.Share_Error_SetPermission, s), MessageBoxImage.Hand);
                }
                // Raised after every save attempt, including failed ones, so displayed
                // applications refresh either way.
                port.OnAppsChanged();
            }, app);
            BeginPortEditing(vm);
        }

        public Command HideAdCmd { get; }
        public Command EditAppCmd { get; }
    }
}
