/*
 * Fills Avalonia resource dictionaries with themes and styles for a set of controls, one
 * Populate/Create pair per resource. Each Create method builds an empty ResourceDictionary and
 * hands it to its Populate method. Populate opens a XamlIlContext over that dictionary, adds
 * entries, then attaches and completes the context's name scope. Most entries go in through
 * AddDeferred, which stores a static builder method plus the shared context so that the value is
 * built only when the key is first looked up. Nothing is shared between calls: every call creates
 * its own context and writes only into the dictionary it was given.
 */
namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        /// <summary>
        /// Adds three deferred entries to objroot: a string-keyed converter, a string-keyed style,
        /// and an entry keyed by typeof(MenuItem). The method is marked unsafe because it takes the
        /// addresses of static builder methods as delegate* function pointers. Entries already in
        /// objroot are kept, and the new entries are added after them. Every Populate method below
        /// follows this same sequence: create the context, set its roots, push the dictionary as
        /// parent, reserve capacity, add the entries, pop the parent, then set up the name scope.
        /// </summary>
        public static unsafe void PopulateMenuItemTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            // One context per call. It carries the caller's service provider, a one-element array
            // holding this resource's singleton object, and the avares URI naming the resource.
            // Each deferred builder below receives this same context instance, so all of them see
            // the same roots and name scope.
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.MenuItemSingletonHolder.Singleton }, "avares://SukiUI/Theme/MenuItem.axaml");
            // RootObject and IntermediateRoot both point at the dictionary being filled, because
            // the dictionary is itself the root of this content and nothing wraps it.
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            // The dictionary is also held as a plain object so it can be type-tested against
            // StyledElement after the entries are added.
            object root = objroot;
            var dictionary = objroot;
            // The dictionary becomes the context's current parent while the entries are added. The
            // PopParent call further down must pair with this push, or the context's parent stack
            // is left one level too deep.
            context.PushParent(dictionary);
            {
                // Reserves room for the three entries that follow, counted on top of what the
                // dictionary already holds. For a fresh dictionary, Count is 0, so capacity
                // becomes 3. If a caller passes a dictionary that already has 5 entries, capacity
                // becomes 8, so the adds below never trigger a regrowth.
                dictionary.EnsureCapacity(dictionary.Count + 3);
                // AddDeferred stores a factory instead of a value. The factory wraps the address
                // of a static (IServiceProvider) -> object builder together with the context, and
                // the builder runs only when this key is first resolved. Anything the builder
                // needs at that point must therefore come through the context captured here.
                dictionary.AddDeferred(
                    ((object)("KeyGestureConverter")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.MenuItemClosure.BuildKeyGestureConverter), context)
                );
                // This is a string key, so this style is found only by looking up that exact name.
                // It is never found by control type.
                dictionary.AddDeferred(
                    ((object)("SukiMenuItemStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.MenuItemClosure.BuildMenuItemStyle), context)
                );
                // Keyed by the Type object rather than by a string. Avalonia looks up a control's
                // default theme by the control's type, so this entry is where the MenuItem default
                // is found.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.MenuItem))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.MenuItemClosure.BuildMenuItemTheme), context)
                );
            }
            // Pops the parent pushed earlier, leaving the context's parent stack as it was before
            // the adds.
            context.PopParent();
            // The name scope is attached to the root only when the root is a StyledElement.
            // Otherwise this step is skipped, and the scope exists only on the context.
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Completes the name scope in every case, whether or not it was attached above. A
            // completed scope takes no further name registrations.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new dictionary on each call. Two calls give two independent dictionaries, each
        /// with its own context and its own deferred builders, so resolving a key in one does not
        /// build anything in the other.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateMenuItemTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            // The dictionary is filled before it is returned, so the caller never sees it empty.
            PopulateMenuItemTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds two deferred entries: a named style and the default theme keyed by
        /// typeof(FlyoutPresenter). Everything else follows the MenuItem sequence.
        /// </summary>
        public static unsafe void PopulateFlyoutPresenterTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.FlyoutPresenterSingletonHolder.Singleton }, "avares://SukiUI/Theme/FlyoutPresenter.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Capacity grows by 2, matching the two AddDeferred calls that follow. With a
                // fresh dictionary this is 0 + 2 = 2.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                dictionary.AddDeferred(
                    ((object)("SukiFlyoutPresenterStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.FlyoutPresenterClosure.BuildFlyoutPresenterStyle), context)
                );
                // The Type key makes this entry the FlyoutPresenter lookup target. The
                // string-keyed style above has to be requested by its name.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.FlyoutPresenter))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.FlyoutPresenterClosure.BuildFlyoutPresenterTheme), context)
                );
            }
            // Pairs with the PushParent before the adds.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Completes the scope once all deferred entries are registered.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh FlyoutPresenter dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateFlyoutPresenterTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateFlyoutPresenterTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds two deferred entries for MenuFlyoutPresenter: a named style and the type-keyed
        /// theme. This mirrors the FlyoutPresenter method, but each entry is built by a different
        /// builder.
        /// </summary>
        public static unsafe void PopulateMenuFlyoutPresenterTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.MenuFlyoutPresenterSingletonHolder.Singleton }, "avares://SukiUI/Theme/MenuFlyoutPresenter.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 2 slots for the two entries below.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                dictionary.AddDeferred(
                    ((object)("SukiMenuFlyoutPresenterStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.MenuFlyoutPresenterClosure.BuildMenuFlyoutPresenterStyle), context)
                );
                // Keyed by typeof(MenuFlyoutPresenter), a separate type from FlyoutPresenter. Its
                // entry therefore does not collide with the FlyoutPresenter key, even when both
                // are merged into one lookup chain.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.MenuFlyoutPresenter))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.MenuFlyoutPresenterClosure.BuildMenuFlyoutPresenterTheme), context)
                );
            }
            // Ends the parent span opened by PushParent.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh MenuFlyoutPresenter dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateMenuFlyoutPresenterTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateMenuFlyoutPresenterTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds only one entry, the AutoCompleteBox theme keyed by its type, so it skips
        /// EnsureCapacity. A single add needs no reserved room.
        /// </summary>
        public static unsafe void PopulateAutoCompleteBoxTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            // The URI names this resource. The singleton passed here is the one specific to
            // AutoCompleteBox.
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.AutoCompleteBoxSingletonHolder.Singleton }, "avares://SukiUI/Theme/AutoCompleteBox.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // The only entry in this dictionary. Its value is built on first lookup by the
                // AutoCompleteBox builder.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.AutoCompleteBox))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.AutoCompleteBoxClosure.BuildAutoCompleteBoxTheme), context)
                );
            }
            // Pairs with the push above, even though only one entry was added.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh AutoCompleteBox dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateAutoCompleteBoxTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateAutoCompleteBoxTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds four deferred entries: two single icons, an icon collection and the type-keyed
        /// ManagedFileChooser theme. Every entry is deferred, so none of the icons are built until
        /// something looks them up.
        /// </summary>
        public static unsafe void PopulateManagedFileChooserTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.ManagedFileChooserSingletonHolder.Singleton }, "avares://SukiUI/Theme/ManagedFileChooser.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves room for 4 entries. For a fresh dictionary the capacity becomes 4,
                // covering LevelUp, Refresh, Icons and the type key.
                dictionary.EnsureCapacity(dictionary.Count + 4);
                // A string-keyed icon. Its builder runs on first lookup of this name.
                dictionary.AddDeferred(
                    ((object)("LevelUp")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.ManagedFileChooserClosure.BuildLevelUpIcon), context)
                );
                dictionary.AddDeferred(
                    ((object)("Refresh")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.ManagedFileChooserClosure.BuildRefreshIcon), context)
                );
                // The "Icons" entry has its own builder, separate from the LevelUp and Refresh
                // builders, so resolving it does not resolve those two keys.
                dictionary.AddDeferred(
                    ((object)("Icons")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.ManagedFileChooserClosure.BuildIcons), context)
                );
                // The type key comes from the Avalonia.Dialogs namespace, not Avalonia.Controls. A
                // lookup by that exact type reaches this entry.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Dialogs.ManagedFileChooser))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.ManagedFileChooserClosure.BuildManagedFileChooserTheme), context)
                );
            }
            // Ends the parent span.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh ManagedFileChooser dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateManagedFileChooserTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateManagedFileChooserTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Unlike the other Populate methods, this one neither pushes nor pops a parent and
        /// reserves no capacity. It adds one deferred entry straight onto objroot, then handles the
        /// name scope as the others do.
        /// </summary>
        public static unsafe void PopulateTextResetButtonTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            // The context is built the same way as elsewhere, with the TextResetButton singleton
            // and its own URI. The builder receives it when the entry is resolved.
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.TextResetButtonSingletonHolder.Singleton }, "avares://SukiUI/Theme/TextResetButton.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            {
                // Adds the entry directly on objroot. No local alias is used here, and the
                // context's parent stack is never touched.
                objroot.AddDeferred(
                    ((object)(typeof(global::SukiUI.TextResetButton))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TextResetButtonClosure.BuildTextResetButtonTheme), context)
                );
            }
            // The StyledElement test and the scope completion run exactly as in the methods that
            // use the parent stack.
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh TextResetButton dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateTextResetButtonTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateTextResetButtonTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds a string-keyed converter and the type-keyed TreeViewItem theme, both deferred.
        /// </summary>
        public static unsafe void PopulateTreeViewItemTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.TreeViewItemSingletonHolder.Singleton }, "avares://SukiUI/Theme/TreeViewItem.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 2 slots, one for the converter and one for the theme.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                // Under the string key, the converter is only created when something first
                // resolves "LeftMarginConverter".
                dictionary.AddDeferred(
                    ((object)("LeftMarginConverter")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TreeViewItemClosure.BuildLeftMarginConverter), context)
                );
                // The TreeViewItem theme is keyed by type, and its builder runs separately from
                // the converter's builder.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.TreeViewItem))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TreeViewItemClosure.BuildTreeViewItemTheme), context)
                );
            }
            // Ends the parent span.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh TreeViewItem dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateTreeViewItemTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateTreeViewItemTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// The largest Populate method. It adds 7 plain values right away (doubles and Thicknesses
        /// under string keys) and then 13 deferred entries: geometry paths, named sub-themes and
        /// type-keyed themes for the grid and its parts. The plain values exist as soon as this
        /// method returns, while every deferred entry waits for its first lookup.
        /// </summary>
        public static unsafe void PopulateDataGridTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.DataGridSingletonHolder.Singleton }, "avares://SukiUI/Theme/DataGrid.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Capacity is raised by 20, which is 7 immediate adds plus 13 deferred adds. For a
                // fresh dictionary this is 0 + 20 = 20. Adding or removing an entry below without
                // changing this number only costs a regrowth; the capacity does not limit how many
                // entries can be added.
                dictionary.EnsureCapacity(dictionary.Count + 20);
                // Add stores the value immediately, and it is boxed as a double. Any resource
                // reference to this key receives the double 24 without running a builder.
                dictionary.Add(((object)("DataGridSortIconMinWidth"))
,24d);
                // The Thickness arguments are ordered left, top, right, bottom. So cells get 12 on
                // the left and right and 0 on the top and bottom.
                dictionary.Add(((object)("DataGridCellPadding"))
, new global::Avalonia.Thickness(12d, 0d, 12d, 0d));
                // Column headers get the same 12, 0, 12, 0 padding as cells, but as a separate
                // Thickness under its own key, so each can be changed independently.
                dictionary.Add(((object)("DataGridColumnHeaderPadding"))
, new global::Avalonia.Thickness(12d, 0d, 12d, 0d));
                // The row minimum height is stored as a double, like the other sizes here.
                dictionary.Add(((object)("DataGridRowMinHeight"))
,36d);
                dictionary.Add(((object)("DataGridFontSize"))
,14d);
                // The header minimum height is 44 and the row minimum height is 36. Both are
                // independent doubles, and neither value is derived from the other.
                dictionary.Add(((object)("DataGridColumnHeaderMinHeight"))
,44d);
                dictionary.Add(((object)("DataGridRowGroupHeaderFontSize"))
,16d);
                // Unlike the sizes above, the sort icon geometry is deferred, so no path object
                // exists until "DataGridSortIconAscendingPath" is first resolved.
                dictionary.AddDeferred(
                    ((object)("DataGridSortIconAscendingPath")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildSortIconAscendingPath), context)
                );
                dictionary.AddDeferred(
                    ((object)("DataGridSortIconDescendingPath")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildSortIconDescendingPath), context)
                );
                // A third geometry entry with its own builder, resolved separately from the two
                // sort paths.
                dictionary.AddDeferred(
                    ((object)("DataGridRowGroupHeaderChevronPath")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildRowGroupHeaderChevronPath), context)
                );
                // String-keyed sub-themes for a cell's TextBlock and TextBox. They are reached
                // only by name, never by type lookup.
                dictionary.AddDeferred(
                    ((object)("DataGridCellTextBlockTheme")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildCellTextBlockTheme), context)
                );
                dictionary.AddDeferred(
                    ((object)("DataGridCellTextBoxTheme")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildCellTextBoxTheme), context)
                );
                // From here on, Type keys give DataGridCell, DataGridColumnHeader,
                // DataGridRowHeader, DataGridRow, DataGridRowGroupHeader and DataGrid their
                // default themes. Each one has its own builder.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.DataGridCell))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildCellTheme), context)
                );
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.DataGridColumnHeader))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildColumnHeaderTheme), context)
                );
                // This one is keyed by string, unlike the column header above, so it applies only
                // where it is requested by this name.
                dictionary.AddDeferred(
                    ((object)("SukiDataGridCornerColumnHeader")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildCornerColumnHeaderTheme), context)
                );
                // DataGridRowHeader comes from the Primitives namespace. The key must be that
                // exact type.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.Primitives.DataGridRowHeader))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildRowHeaderTheme), context)
                );
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.DataGridRow))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildRowTheme), context)
                );
                // A named button theme, reached by string key like the corner header.
                dictionary.AddDeferred(
                    ((object)("SukiDataGridRowGroupExpanderButtonTheme")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildRowGroupExpanderButtonTheme), context)
                );
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.DataGridRowGroupHeader))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildRowGroupHeaderTheme), context)
                );
                // The last entry is the type-keyed theme for the grid itself.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.DataGrid))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.DataGridClosure.BuildDataGridTheme), context)
                );
            }
            // Ends the parent span after all 20 entries.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh DataGrid dictionary per call. Its 7 immediate values exist as
        /// soon as it returns.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateDataGridTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateDataGridTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds 9 plain sizing values right away, then 3 deferred entries: a named flyout button
        /// theme and the type-keyed TimePicker and TimePickerPresenter themes.
        /// </summary>
        public static unsafe void PopulateTimePickerTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.TimePickerSingletonHolder.Singleton }, "avares://SukiUI/Theme/TimePicker.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 12 slots, which is 9 immediate adds plus 3 deferred adds. For a fresh
                // dictionary the capacity becomes 12.
                dictionary.EnsureCapacity(dictionary.Count + 12);
                dictionary.Add(((object)("TimePickerFlyoutPresenterItemHeight"))
,40d);
                dictionary.Add(((object)("TimePickerSpacerThemeWidth"))
,1d);
                // Four 1s give a uniform border of 1 on every side.
                dictionary.Add(((object)("TimePickerBorderThemeThickness"))
, new global::Avalonia.Thickness(1d, 1d, 1d, 1d));
                dictionary.Add(((object)("TimePickerFlyoutPresenterHighlightHeight"))
,40d);
                // Each of these heights and widths is stored as its own double literal. None is
                // computed from another key, so changing one leaves the rest as they are.
                dictionary.Add(((object)("TimePickerFlyoutPresenterAcceptDismissHostGridHeight"))
,41d);
                // Minimum width 242 and maximum width 456 are separate keys. The code does not
                // check that min stays at or below max.
                dictionary.Add(((object)("TimePickerThemeMinWidth"))
,242d);
                dictionary.Add(((object)("TimePickerThemeMaxWidth"))
,456d);
                // The Thickness is ordered left, top, right, bottom: 3 above and 6 below, with
                // nothing at the sides.
                dictionary.Add(((object)("TimePickerFlyoutPresenterItemPadding"))
, new global::Avalonia.Thickness(0d, 3d, 0d, 6d));
                // This key gets the same 0, 3, 0, 6 values as the item padding, but as its own
                // Thickness under its own key.
                dictionary.Add(((object)("TimePickerHostPadding"))
, new global::Avalonia.Thickness(0d, 3d, 0d, 6d));
                // A string-keyed theme, reached only by the name "SimpleTimePickerFlyoutButton".
                dictionary.AddDeferred(
                    ((object)("SimpleTimePickerFlyoutButton")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TimePickerClosure.BuildFlyoutButtonTheme), context)
                );
                // TimePicker and TimePickerPresenter are distinct types, so they have distinct
                // keys, and each resolves to a different builder.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.TimePicker))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TimePickerClosure.BuildTimePickerTheme), context)
                );
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.TimePickerPresenter))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.TimePickerClosure.BuildTimePickerPresenterTheme), context)
                );
            }
            // Ends the parent span after all 12 entries.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh TimePicker dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateTimePickerTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateTimePickerTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds a named calendar style and the type-keyed Calendar theme, both deferred.
        /// </summary>
        public static unsafe void PopulateCalendarTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            // This URI and the two that follow sit under a Calendar folder, but each is still
            // loaded into its own dictionary by its own method.
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.CalendarSingletonHolder.Singleton }, "avares://SukiUI/Theme/Calendar/Calendar.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 2 slots for the style and the theme.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                dictionary.AddDeferred(
                    ((object)("SukiCalendarStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarClosure.BuildCalendarStyle), context)
                );
                // The Calendar default theme, keyed by type.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.Calendar))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarClosure.BuildCalendarTheme), context)
                );
            }
            // Ends the parent span.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh Calendar dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateCalendarTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCalendarTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds a named style and the type-keyed CalendarButton theme. It uses the same sequence as
        /// the Calendar method, with a different singleton, URI and builders.
        /// </summary>
        public static unsafe void PopulateCalendarButtonTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.CalendarButtonSingletonHolder.Singleton }, "avares://SukiUI/Theme/Calendar/CalendarButton.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 2 slots.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                dictionary.AddDeferred(
                    ((object)("SukiCalendarButtonStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarButtonClosure.BuildCalendarButtonStyle), context)
                );
                // CalendarButton lives in the Primitives namespace. The key is that type.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.Primitives.CalendarButton))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarButtonClosure.BuildCalendarButtonTheme), context)
                );
            }
            // Ends the parent span.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh CalendarButton dictionary per call.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateCalendarButtonTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCalendarButtonTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Adds a named style and the type-keyed CalendarDayButton theme, both deferred until first
        /// lookup.
        /// </summary>
        public static unsafe void PopulateCalendarDayButtonTheme(global::System.IServiceProvider serviceProvider, global::Avalonia.Controls.ResourceDictionary objroot)
        {
            var context = new global::XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { ThemeLoader.CalendarDayButtonSingletonHolder.Singleton }, "avares://SukiUI/Theme/Calendar/CalendarDayButton.axaml");
            context.RootObject = objroot;
            context.IntermediateRoot = objroot;
            object root = objroot;
            var dictionary = objroot;
            context.PushParent(dictionary);
            {
                // Reserves 2 slots, one per AddDeferred below.
                dictionary.EnsureCapacity(dictionary.Count + 2);
                dictionary.AddDeferred(
                    ((object)("SukiCalendarDayButtonStyle")),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarDayButtonClosure.BuildCalendarDayButtonStyle), context)
                );
                // CalendarDayButton is a different Primitives type from CalendarButton, so its key
                // does not clash with the CalendarButton entry if both dictionaries are merged.
                dictionary.AddDeferred(
                    ((object)(typeof(global::Avalonia.Controls.Primitives.CalendarDayButton))),
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((global::System.IntPtr)(delegate* <global::System.IServiceProvider, object>)(&ThemeLoader.CalendarDayButtonClosure.BuildCalendarDayButtonTheme), context)
                );
            }
            // Ends the parent span.
            context.PopParent();
            if (root is global::Avalonia.StyledElement styledElement)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Completes the day-button scope once both entries are registered.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates and fills a fresh CalendarDayButton dictionary per call. Like every Create
        /// method here, it returns a dictionary whose deferred entries have not been built yet.
        /// </summary>
        public static global::Avalonia.Controls.ResourceDictionary CreateCalendarDayButtonTheme(global::System.IServiceProvider serviceProvider)
        {
            var rootInstance = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCalendarDayButtonTheme(serviceProvider, rootInstance);
            return rootInstance;
        }
    }
}
