/*
 * Drives a help viewer: it loads a table of contents from a JSON tree in a data folder, turns
 * topic choices into lowercased file URLs for a browser view, and keeps browser-style back/forward
 * history. It also runs full-text search with synonyms, and drives in-page find and printing
 * through bound properties. The TOC is held twice, in a visible tree with hidden items dropped and
 * a full internal tree used to look up IDs. HandleLoadedCommand has to run first: it sets the data
 * path, loads the TOC and adds the first history entry, which UpdateSearch indexes into. Several
 * commands set a property and reset it in the same call. Because setters ignore equal values, this
 * lets the next identical request raise a change again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CefSharp;
using Help.Models;
using Help.Properties;
using Pelrenor.UX.Search;
using Pelrenor.UX.WPF.Toolkit;
using Newtonsoft.Json;
using NLog;
using Telerik.Windows.Controls;
using Application = System.Windows.Application;
using CefMenuCommand = CefSharp.CefMenuCommand;
using MessageBox = System.Windows.MessageBox;

namespace Help.ViewModels
{
	public class HelpViewModel : ViewModelBase
	{
		/// <summary>
		/// Created on first read of Instance; the private constructor leaves that as the only way
		/// to get one.
		/// </summary>
		private static HelpViewModel instance;
		
		/// <summary>
		/// Find text saved when the find bar closes and restored when it reopens.
		/// </summary>
		private string internalFindText = "";
		/// <summary>
		/// Full TOC tree including hidden items; topic IDs from the command line and from search
		/// results are looked up here.
		/// </summary>
		private TocItems internalTocItems = new TocItems();
		/// <summary>
		/// True while history is being replayed, so the TopicUrl setter adds no new entry.
		/// </summary>
		private bool isNavigating;
		/// <summary>
		/// Stays false until HandleLoadedCommand has loaded the TOC; while it is false, theme
		/// changes also toggle the settings pane.
		/// </summary>
		private bool isLoaded;
		/// <summary>
		/// Set when FindText changes; the next FindCount write uses it to reset FindPosition and
		/// then clears it.
		/// </summary>
		private bool isFinding;
		private bool isKeyboardTipsOpen;
		private bool stopFinding;
		private bool isFindOpen;
		private bool canFindPrevious;
		private bool canFindNext;
		private string findText;
		private string findNextText;
		private string findPreviousText;
		private int findCount;
		private int findPosition;
		private bool isLastFindPosition;

		/// <summary>
		/// Rest value for MenuCommand; HandlePrintCommand returns to it after signalling Print.
		/// </summary>
		private CefMenuCommand menuCommand = (CefMenuCommand)(-1);

		private string topicUrl;
		/// <summary>
		/// Position of the current entry in helpHistoryItems.
		/// </summary>
		private int helpHistoryIndex;
		private List<HelpHistoryItem> helpHistoryItems = new List<HelpHistoryItem>();
		private string bookmark;

		private SplitViewItem selectedSplitViewItem;
		private ObservableCollection<SplitViewItem> secondarySplitViewItems = new ObservableCollection<SplitViewItem>();
		private bool isLightTheme;
		private ThemeVariation themeVariation;
		private bool isSettingsPaneOpen;
		private bool isPaneOpen;
		private bool isBackVisible;
		private UserControl activeView;
		private TocItems tocItems = new TocItems();
		private TocItem selectedTocItem;
		private TocItem userSelectedTocItem;
		private TocItem nextTocItem;
		private TocItem previousTocItem;
		private string selectedTopicPath = string.Empty;
		private bool isModalVisible;
		private bool canPrint;
		private bool canGoBack;
		private bool canGoForward;
		private string helpTitle = "";
		/// <summary>
		/// Depth-first list of every internal TOC item, hidden ones included; stays null until
		/// LoadToc runs.
		/// </summary>
		private List<TocItem> flatTocItems;
		private string searchText = "";
		private string searchViewText = "";
		private List<HelpSearchResult> searchResults;
		private string searchResultText = "";
		private HelpSearchResult selectedSearchResult;
		private string visualState;
		private bool isSearchBarVisible;
		private bool isSearchBarFocused;
		private bool isNavigationToolbarVisible;
		/// <summary>
		/// Defaults to a Data folder under the application base directory; a /content argument can
		/// replace it.
		/// </summary>
		private string helpSourcePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
		
		public static HelpViewModel Instance => instance ?? (instance = new HelpViewModel());
		
		public Guid TopicGuid { get; set; }

		public ICommand PaneCommand { get; }
		public ICommand SettingsPaneCommand { get; }
		public ICommand NavigationToolbarCommand { get; }
		public ICommand NextTopicCommand { get; }
		public ICommand PreviousTopicCommand { get; }
		public ICommand SearchCommand { get; }
		public ICommand SearchBarCommand { get; }
		public ICommand CloseSearchBarCommand { get; }
		public ICommand CloseSearchResultsBarCommand { get; }
		public ICommand HomeCommand { get; }
		public ICommand LoadedCommand { get; }
		public ICommand BackCommand { get; }
		public ICommand ForwardCommand { get; }
		public ICommand PrintCommand { get; }
		public ICommand ThemeCommand { get; }
		public ICommand AboutCommand { get; }
		public ICommand AboutMenuCommand { get; }
		public ICommand FindCommand { get; }
		public ICommand FindPreviousCommand { get; }
		public ICommand FindNextCommand { get; }
		public ICommand CloseFindCommand { get; }
		public ICommand KeyboardTipsCommand { get; }
		public ICommand CloseKeyboardTipsCommand { get; }
		
		private HelpViewModel()
		{
			TopicGuid = Guid.Empty;
			PaneCommand = new RelayCommand(HandlePaneCommand);
			SettingsPaneCommand = new RelayCommand(HandleSettingsPaneCommand);
			NavigationToolbarCommand = new RelayCommand<bool>(HandleNavigationToolbarCommand);
			NextTopicCommand = new RelayCommand(HandleNextTopicCommand);
			PreviousTopicCommand = new RelayCommand(HandlePreviousTopicCommand);
			SearchCommand = new RelayCommand(HandleSearchCommand);
			SearchBarCommand = new RelayCommand(HandleSearchBarCommand);
			CloseSearchBarCommand = new RelayCommand(HandleCloseSearchBarCommand);
			CloseSearchResultsBarCommand = new RelayCommand(HandleCloseSearchResultsBarCommand);
			HomeCommand = new RelayCommand(HandleHomeCommand);
			LoadedCommand = new RelayCommand(HandleLoadedCommand);
			BackCommand = new RelayCommand(HandleBackCommand);
			ForwardCommand = new RelayCommand(HandleForwardCommand);
			PrintCommand = new RelayCommand(HandlePrintCommand);
			ThemeCommand = new RelayCommand(HandleThemeCommand);
			AboutMenuCommand = new RelayCommand(HandleAboutMenuCommand);
			AboutCommand = new RelayCommand(HandleAboutCommand);
			FindCommand = new RelayCommand(HandleFindCommand);
			FindPreviousCommand = new RelayCommand(HandleFindPreviousCommand);
			FindNextCommand = new RelayCommand(HandleFindNextCommand);
			CloseFindCommand = new RelayCommand(HandleCloseFindCommand);
			KeyboardTipsCommand = new RelayCommand(HandleKeyboardTipsCommand);
			CloseKeyboardTipsCommand = new RelayCommand(HandleCloseKeyboardTipsCommand);
			
			// IsLightTheme goes from false to true here, so its setter runs and passes Light on to
			// ThemeVariation.
			IsPaneOpen = true;
			IsSettingsPaneOpen = false;
			IsLightTheme = true;
		}
		
		/// <summary>
		/// True only when the data folder and its tree-master.json file both exist.
		/// </summary>
		public bool HelpFilesExist()
		{
			if (!Directory.Exists(helpSourcePath) ||
			    !File.Exists(Path.Combine(helpSourcePath, "tree-master.json")))
			{
				return false;
			}

			return true;
		}
		
		private void HandleKeyboardTipsCommand()
		{
			IsSettingsPaneOpen = false;
			IsKeyboardTipsOpen = true;
		}
		
		private void HandleCloseKeyboardTipsCommand()
		{
			IsKeyboardTipsOpen = false;
		}

		private void HandleFindCommand()
		{
			// Find works only while a topic is shown.
			if (VisualState != HelpViewState.Topic.ToString())
				return;

			// internalFindText can be null if find was never closed before, so it falls back to an
			// empty string.
			FindText = !string.IsNullOrEmpty(internalFindText) ? internalFindText : "";
			IsFindOpen = true;
		}

		private void HandleFindPreviousCommand()
		{
			// Setting FindPreviousText and then clearing it raises two changes, so each press
			// reaches the view even when the text is the same.
			FindPreviousText = FindText;
			FindPreviousText = null;
			// Wraps from the first match to the last: with FindCount 5, position 1 becomes 0 and
			// then 5.
			FindPosition--;
			if (FindPosition == 0)
			{
				FindPosition = FindCount;
			}
		}

		private void HandleFindNextCommand()
		{
			// Works like the previous-match step, but wraps forward: with FindCount 5, position 5
			// becomes 6 and then 1.
			FindNextText = FindText;
			FindNextText = null;
			FindPosition++;
			if (FindPosition > FindCount)
			{
				FindPosition = 1;
			}
		}

		private void HandleCloseFindCommand()
		{
			// Keeps the current text so HandleFindCommand can restore it next time.
			internalFindText = FindText;
			FindText = "";
			// Signals stop even when FindText was already empty, because the FindText setter
			// returns early in that case and raises no stop itself.
			StopFinding = true;
			IsFindOpen = false;
			StopFinding = false;
		}

		private void HandlePrintCommand()
		{
			// Print is signalled and the value reset at once, so a second print request still
			// raises a change.
			MenuCommand = CefMenuCommand.Print;
			MenuCommand = (CefMenuCommand)(-1);
		}
		
		private void HandleThemeCommand()
		{
			IsLightTheme = !IsLightTheme;
		}

		public bool IsKeyboardTipsOpen
		{
			get => isKeyboardTipsOpen;
			set
			{
				if (isKeyboardTipsOpen == value)
					return;
				isKeyboardTipsOpen = value;
				OnPropertyChanged(() => IsKeyboardTipsOpen);
			}
		}

		public bool StopFinding
		{
			get => stopFinding;
			set
			{
				if (stopFinding == value)
					return;
				stopFinding = value;
				OnPropertyChanged(() => StopFinding);
			}
		}

		public bool IsFindOpen
		{
			get => isFindOpen;
			set
			{
				if (isFindOpen == value)
					return;
				isFindOpen = value;
				OnPropertyChanged(() => IsFindOpen);
			}
		}

		public bool CanFindPrevious
		{
			get => canFindPrevious;
			set
			{
				if (canFindPrevious == value)
					return;
				canFindPrevious = value;
				OnPropertyChanged(() => CanFindPrevious);
			}
		}

		public bool CanFindNext
		{
			get => canFindNext;
			set
			{
				if (canFindNext == value)
					return;
				canFindNext = value;
				OnPropertyChanged(() => CanFindNext);
			}
		}

		public string FindText
		{
			get => findText;
			set
			{
				if (findText == value)
					return;

				// Marks a new search so the match count reported next starts the position at the
				// first match.
				isFinding = true;
				findText = value;

				// Emptying the text signals stop with a true-then-false pulse.
				if (findText.Length == 0)
				{
					StopFinding = true;
					StopFinding = false;
				}

				OnPropertyChanged(() => FindText);
			}
		}

		public string FindNextText
		{
			get => findNextText;
			set
			{
				if (findNextText == value)
					return;
				findNextText = value;
				OnPropertyChanged(() => FindNextText);
			}
		}

		public string FindPreviousText
		{
			get => findPreviousText;
			set
			{
				if (findPreviousText == value)
					return;
				findPreviousText = value;
				OnPropertyChanged(() => FindPreviousText);
			}
		}

		/// <summary>
		/// Has no equality guard, so every write recomputes the flags and raises a change.
		/// </summary>
		public int FindCount
		{
			get => findCount;
			set
			{
				findCount = value;
				// Stepping is enabled only with two or more matches; with exactly one match there
				// is nowhere to move.
				CanFindPrevious = findCount > 1;
				CanFindNext = findCount > 1;
				if (isFinding)
				{
					// Runs only on the first count after a text change: 3 matches put the position
					// at 1, and 0 matches put it at 0.
					FindPosition = findCount > 0 ? 1 : 0;
					isFinding = false;
				}
				OnPropertyChanged(() => FindCount);
			}
		}

		public int FindPosition
		{
			get => findPosition;
			set
			{
				if (findPosition == value)
					return;
				findPosition = value;
				OnPropertyChanged(() => FindPosition);
			}
		}

		public bool IsLastFindPosition
		{
			get => isLastFindPosition;
			set
			{
				if (isLastFindPosition == value)
					return;
				isLastFindPosition = value;
				OnPropertyChanged(() => IsLastFindPosition);
			}
		}

		public CefMenuCommand MenuCommand
		{
			get => menuCommand;
			set
			{
				if (menuCommand == value)
					return;

				menuCommand = value;
				OnPropertyChanged(() => MenuCommand);
			}
		}

		public string TopicUrl
		{
			get => topicUrl;
			set
			{
				var url = value.Replace(" ", "%20").ToLower();

				// A repeated URL is ignored unless search results are showing, so choosing a
				// result for the topic already loaded still leaves the results view.
				if (topicUrl == url && VisualState != HelpViewState.SearchResults.ToString())
					return;
                topicUrl = url;

				OnPropertyChanged(() => TopicUrl);
				
				// During back/forward, history is already positioned, and external links and the
				// empty URL that history clears it to are not topics, so none adds a history entry.
				if (isNavigating || IsExternalLink(topicUrl) || topicUrl == "")
					return;
				
				HandleCloseFindCommand();
				// A non-empty relative string makes this Uri constructor throw.
				var uri = new Uri(TopicUrl);
				// LocalPath omits the fragment, so ".../intro.html#setup" gives topicId "intro",
				// subTopicId "setup", and FindTopic("intro_setup").
				var topicId = Path.GetFileNameWithoutExtension(uri.LocalPath);
				string subTopicId = null;
				
				// The part after '#' names a subtopic; when one is present, the TOC is searched by
				// the subtopic's ID (page_subtopic) instead of by the page name.
				var uriParts = uri.ToString().Split('#');
				if (uriParts.Length > 1)
				{
					subTopicId = uriParts[1];
				}

				UpdateHelpHistory(new HelpHistoryItem {ViewState = HelpViewState.Topic, TopicId = topicId, SubTopicId = subTopicId});
				
				FindTopic(string.IsNullOrEmpty(subTopicId) ? topicId : topicId + "_" + subTopicId);
			}
		}
		
		/// <summary>
		/// Compares by prefix and with case; TopicUrl is lowercased before it reaches here, and
		/// "http" matches https too.
		/// </summary>
		private static bool IsExternalLink(string url)
		{
		    return url.StartsWith("mailto:") || url.StartsWith("http");
		}

		/// <summary>
		/// Each set recomputes CanGoBack and CanGoForward, so the list has to be changed before the
		/// index is set. With 3 items and index 1, both are true.
		/// </summary>
		private int HelpHistoryIndex
		{
			get => helpHistoryIndex;
			set
			{
				helpHistoryIndex = value;
				CanGoBack = helpHistoryIndex > 0;
				CanGoForward = helpHistoryIndex < HelpHistoryItems.Count - 1;
			}
		}

		public List<HelpHistoryItem> HelpHistoryItems
		{
			get => helpHistoryItems;
			set
			{
				if (helpHistoryItems == value)
					return;
				helpHistoryItems = value;
				OnPropertyChanged(() => HelpHistoryItems);
			}
		}

		public string Bookmark
		{
			get => bookmark;
			set
			{
				if (bookmark == value)
					return;
				bookmark = value;
				OnPropertyChanged(() => Bookmark);
			}
		}

		public SplitViewItem SelectedSplitViewItem
		{
			get => selectedSplitViewItem;
			set
			{
				if (selectedSplitViewItem == value)
					return;
				selectedSplitViewItem = value;
				OnPropertyChanged(() => SelectedSplitViewItem);
			}
		}

		public ObservableCollection<SplitViewItem> SecondarySplitViewItems
		{
			get => secondarySplitViewItems;
			set
			{
				if (secondarySplitViewItems == value)
					return;
				secondarySplitViewItems = value;
				OnPropertyChanged(() => SecondarySplitViewItems);
			}
		}

		public bool IsLightTheme
		{
			get => isLightTheme;
			set
			{
				if (isLightTheme == value)
					return;

				isLightTheme = value;
				// Keeps ThemeVariation in step, which loads the palette preset.
				ThemeVariation = isLightTheme ? ThemeVariation.Light : ThemeVariation.Dark;

				OnPropertyChanged(() => IsLightTheme);
			}
		}

		public ThemeVariation ThemeVariation
		{
			get => themeVariation;
			set
			{
				if (themeVariation == value)
					return;

				themeVariation = value;
				OnPropertyChanged(() => ThemeVariation);
				
				// Loads the colour preset that matches the new variation.
				SapphirePalette.LoadPreset(themeVariation);
				
				// Before loading, the pane is toggled twice; its value ends as it was, but two
				// change notifications are raised.
				if (!isLoaded)
				{
					IsSettingsPaneOpen = !IsSettingsPaneOpen;
					IsSettingsPaneOpen = !IsSettingsPaneOpen;
				}
			}
		}

		public bool IsSettingsPaneOpen
		{
			get => isSettingsPaneOpen;
			set
			{
				if (isSettingsPaneOpen == value)
					return;
				isSettingsPaneOpen = value;
				OnPropertyChanged(() => IsSettingsPaneOpen);
			}
		}

		public bool IsPaneOpen
		{
			get => isPaneOpen;
			set
			{
				if (isPaneOpen == value)
					return;
				isPaneOpen = value;
				OnPropertyChanged(() => IsPaneOpen);
			}
		}

		public bool IsBackVisible
		{
			get => isBackVisible;
			set
			{
				if (isBackVisible == value)
					return;
				isBackVisible = value;
				OnPropertyChanged(() => IsBackVisible);
			}
		}
		
		private void HandlePaneCommand()
		{
			IsPaneOpen = !IsPaneOpen;
		}
		
		private void HandleSettingsPaneCommand()
		{
			IsSettingsPaneOpen = !IsSettingsPaneOpen;
		}
		
		public UserControl ActiveView
		{
			get => activeView;
			set
			{
				if (Equals(activeView, value))
					return;
				activeView = value;
				OnPropertyChanged(() => ActiveView);
			}
		}

		/// <summary>
		/// Gets or sets the TocItems property.
		/// </summary>
		public TocItems TocItems
		{
			get => tocItems;
			set
			{
				if (tocItems == value)
					return;
				tocItems = value;
				OnPropertyChanged(() => TocItems);
			}
		}

		/// <summary>
		/// Gets or sets the SelectedTocItem property.
		/// </summary>
		public TocItem SelectedTocItem
		{
			// Has no equality guard, so setting the same item still raises a change.
			get => selectedTocItem;
			set
			{
				selectedTocItem = value;

				OnPropertyChanged(() => SelectedTocItem);
			}
		}

		/// <summary>
		/// Gets or sets the UserSelectedTocItem property.
		/// </summary>
		public TocItem UserSelectedTocItem
		{
			// A user pick in the TOC navigates through TopicUrl; null only clears the selection.
			get => userSelectedTocItem;
			set
			{
				userSelectedTocItem = value;

				OnPropertyChanged(() => UserSelectedTocItem);

				if (userSelectedTocItem != null)
				{
					TopicUrl = GetTopicUrl(userSelectedTocItem, null);
				}
			}
		}

		/// <summary>
		/// Gets or sets the NextTocItem property.
		/// </summary>
		public TocItem NextTocItem
		{
			get => nextTocItem;
			set
			{
				if (nextTocItem == value)
					return;

				nextTocItem = value;
				OnPropertyChanged(() => NextTocItem);
			}
		}

		/// <summary>
		/// Gets or sets the PreviousTocItem property.
		/// </summary>
		public TocItem PreviousTocItem
		{
			get => previousTocItem;
			set
			{
				if (previousTocItem == value)
					return;

				previousTocItem = value;
				OnPropertyChanged(() => PreviousTocItem);
			}
		}

		/// <summary>
		/// Gets or sets the SelectedTopicPath property.
		/// </summary>
		public string SelectedTopicPath
		{
			get => selectedTopicPath;
			set
			{
				if (selectedTopicPath == value)
					return;

				selectedTopicPath = value;
				OnPropertyChanged(() => SelectedTopicPath);
			}
		}
		
		/// <summary>
		/// Gets or sets the HelpTitle property.
		/// </summary>
		public string HelpTitle
		{
			get => helpTitle;
			set
			{
				if (helpTitle == value)
					return;

				helpTitle = value;
				OnPropertyChanged(() => HelpTitle);
			}
		}

		public bool IsModalVisible
		{
			get => isModalVisible;
			set
			{
				if (isModalVisible == value)
					return;

				isModalVisible = value;
				OnPropertyChanged(() => IsModalVisible);
			}
		}

		public bool CanPrint
		{
			get => canPrint;
			set
			{
				if (canPrint == value)
					return;

				canPrint = value;
				OnPropertyChanged(() => CanPrint);
			}
		}

		public bool CanGoBack
		{
			get => canGoBack;
			set
			{
				if (canGoBack == value)
					return;
				canGoBack = value;
				OnPropertyChanged(() => CanGoBack);
			}
		}

		public bool CanGoForward
		{
			get => canGoForward;
			set
			{
				if (canGoForward == value)
					return;
				canGoForward = value;
				OnPropertyChanged(() => CanGoForward);
			}
		}

		/// <summary>
		/// Builds two trees from the same JSON children: the visible one drops hidden items for
		/// display, and the internal one keeps them all for lookup. The root itself is not shown;
		/// its description becomes HelpTitle and its children become TocItems.
		/// </summary>
		private void LoadToc()
		{
			var filepath = Path.Combine(helpSourcePath, "tree-master.json");
			
			if (!File.Exists(filepath))
				return;

			var jsonData = File.ReadAllText(filepath);
			// Parsed as dynamic; each node is read for id, description, children, hidden and
			// isSubTopic.
			var treeMaster = JsonConvert.DeserializeObject<dynamic>(jsonData);

			TocItem tocItem;
			TocItem dataTocItem;

			tocItem = new TocItem
			{
				Id = treeMaster.id,
				Description = treeMaster.description
			};
			dataTocItem = new TocItem
			{
				Id = treeMaster.id,
				Description = treeMaster.description
			};

			BuildTocItems(tocItem, treeMaster.children, true);
			BuildTocItems(dataTocItem, treeMaster.children, false);

			TocItems tocItems = new TocItems { tocItem };

			internalTocItems = new TocItems {dataTocItem};

			HelpTitle = tocItems.First().Description;
			TocItems = tocItems.First().Children;
			
			LoadFlatTocItems();
		}

		/// <summary>
		/// Recursively adds each JSON child under parentTocItem and then builds that child's own
		/// children beneath it.
		/// </summary>
		private static void BuildTocItems(TocItem parentTocItem, dynamic tocItemChildren, bool filterHidden)
		{
			foreach (dynamic tocItemChild in tocItemChildren)
			{
				// Skips the hidden child before recursing, so its whole subtree is left out of the
				// filtered tree.
				if ((bool) tocItemChild.hidden && filterHidden) continue;
				var isSubTopic = (bool) tocItemChild.isSubTopic;
				string topicId = tocItemChild.id;
				string subTopicId = null;
				if (isSubTopic)
				{
					// A subtopic's own ID is the part after the first underscore: "setup_network"
					// gives "network".
					subTopicId = topicId.Substring(topicId.IndexOf("_", StringComparison.Ordinal) + 1);
				}
				var childTocItem = new TocItem
				{
					Id = topicId,
					Description = tocItemChild.description,
					IsHidden = (bool) tocItemChild.hidden,
					IsSubTopic = (bool) tocItemChild.isSubTopic,
					SubTopicId = subTopicId
				};
				parentTocItem.Children.Add(childTocItem);
				var childChildren = tocItemChild.children;
				BuildTocItems(childTocItem, childChildren, filterHidden);
			}
		}
		
		/// <summary>
		/// Updates next/previous and the selection for a topic. It searches the visible tree, so a
		/// hidden topic leaves SelectedTocItem and SelectedTopicPath null, and the state still
		/// switches to Topic.
		/// </summary>
		public void FindTopic(string topicId)
		{
			// Next/previous are found by ID without case, as LocateTopic finds the item, since
			// the TopicUrl setter lowercases the ID.
			UpdateTopicNavigation(topicId);
			LocateTopic(TocItems, topicId, out var tocItem);
			SelectedTocItem = tocItem;
			SelectedTopicPath = tocItem?.GetPath();
			GoToVisualState(HelpViewState.Topic);
		}
		
		/// <summary>
		/// Depth-first search by ID without case; the first match wins.
		/// </summary>
		private void LocateTopic(TocItems childTocItems, string topicId, out TocItem locatedTocItem)
		{
			locatedTocItem = null;

			foreach (var childTocItem in childTocItems)
			{
				// A match found in an earlier child's subtree is seen here on the next pass, which
				// stops the search.
				if (locatedTocItem != null)
				{
					return;
				}

				if (childTocItem.Id.ToLower() == topicId.ToLower())
				{
					locatedTocItem = childTocItem;
					return;
				}

				LocateTopic(childTocItem.Children, topicId, out locatedTocItem);
			}
		}

		private void UpdateTopicNavigation(string topicId)
		{
			// Over the visible items in depth-first order, next is the item after the current ID,
			// and previous is the item after it in the reversed list. With A, B, C and topic B:
			// next C, previous A; with topic C, next is null. An unknown ID gives null for both.
			var visibleTocs = flatTocItems.Where(x => !x.IsHidden).Reverse().ToList();
			NextTocItem = flatTocItems.Where(x => !x.IsHidden).SkipWhile(t => !string.Equals(t.Id, topicId, StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault();
			PreviousTocItem = visibleTocs.SkipWhile(t => !string.Equals(t.Id, topicId, StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault();
		}

		/// <summary>
		/// Flattens the internal tree from the root's children, so the root itself is not in the
		/// list.
		/// </summary>
		private void LoadFlatTocItems()
		{
			flatTocItems = new List<TocItem>();
			FlattenToc(internalTocItems.First().Children);
		}

		private void FlattenToc(TocItems tocItemsToFlatten)
		{
			foreach (var tocItem in tocItemsToFlatten)
			{
				flatTocItems.Add(tocItem);
				FlattenToc(tocItem.Children);
			}
		}
		
		public string SearchText
		{
			get => searchText;
			set
			{
				if (searchText == value)
					return;
				searchText = value;
				// The search runs before listeners are told of the new text.
				UpdateSearch();
				OnPropertyChanged(() => SearchText);
			}
		}

		/// <summary>
		/// A non-empty search uses one history entry: it adds one when the current entry is not a
		/// search, and otherwise updates that entry in place, so typing adds no entry per
		/// keystroke.
		/// </summary>
		private void UpdateSearch()
		{
			if (SearchText.Length > 0)
			{
				if (HelpHistoryItems[HelpHistoryIndex].ViewState != HelpViewState.SearchResults)
				{
					UpdateHelpHistory(new HelpHistoryItem {ViewState = HelpViewState.SearchResults, SearchText = SearchText});
				}
				else
				{
					HelpHistoryItems[HelpHistoryIndex].SearchText = SearchText;
				}
				GoToVisualState(HelpViewState.SearchResults);
				PerformSearch();
			}
			else
			{
				// Empty text drops the current search entry and everything after it, then replays
				// the entry before it. For example, [Home, Topic intro, Search] at index 2 becomes
				// [Home, Topic intro] at index 1, which shows intro.
				if (HelpHistoryItems[HelpHistoryIndex].ViewState == HelpViewState.SearchResults)
				{
					ClearHelpHistoryFromCurrentIndex();
					isNavigating = true;
					GoToCurrentHistoryItem();
					isNavigating = false;
				}
			}
		}
		
		public string SearchViewText
		{
			get => searchViewText;
			set
			{
				if (searchViewText == value)
					return;
				searchViewText = value;
				OnPropertyChanged(() => SearchViewText);
			}
		}

		/// <summary>
		/// Rebuilds the summary line: one result uses the singular resource, more use the plural
		/// resource, and none leaves the text empty.
		/// </summary>
		public List<HelpSearchResult> SearchResults
		{
			get => searchResults;
			set
			{
				if (searchResults == value)
					return;
				searchResults = value;
				var searchResultText = "";
				if (searchResults.Count > 0)
				{
					searchResultText = string.Format(searchResults.Count > 1
						? Resources.SearchResultText
						: Resources.SingleSearchResultText, searchResults.Count, SearchText);
				}
				SearchResultText = searchResultText;
				OnPropertyChanged(() => SearchResults);
			}
		}
		
		public string SearchResultText
		{
			get => searchResultText;
			set
			{
				if (searchResultText == value)
					return;
				searchResultText = value;
				OnPropertyChanged(() => SearchResultText);
			}
		}

		/// <summary>
		/// Has no equality guard. The result is looked up in the full tree; results were kept only
		/// when ExistsInToc found their ID in that same tree.
		/// </summary>
		public HelpSearchResult SelectedSearchResult
		{
			get => selectedSearchResult;
			set
			{
				selectedSearchResult = value;
				
				if(selectedSearchResult != null)
				{
					LocateTopic(internalTocItems, selectedSearchResult.TopicId, out var tocItem);
					TopicUrl = GetTopicUrl(tocItem, null);
				}
				OnPropertyChanged(() => SelectedSearchResult);
			}
		}

		public string VisualState
		{
			get => visualState;
			set
			{
				visualState = value;
				// Printing is allowed only while a topic is shown.
				CanPrint = visualState == HelpViewState.Topic.ToString();
				OnPropertyChanged(() => VisualState);
			}
		}

		public bool IsSearchBarVisible
		{
			get => isSearchBarVisible;
			set
			{
				if (isSearchBarVisible == value)
					return;
				isSearchBarVisible = value;
				OnPropertyChanged(() => IsSearchBarVisible);
			}
		}

		public bool IsSearchBarFocused
		{
			get => isSearchBarFocused;
			set
			{
				if (isSearchBarFocused == value)
					return;
				isSearchBarFocused = value;
				OnPropertyChanged(() => IsSearchBarFocused);
			}
		}

		public bool IsNavigationToolbarVisible
		{
			get => isNavigationToolbarVisible;
			set
			{
				if (isNavigationToolbarVisible == value)
					return;
				isNavigationToolbarVisible = value;
				OnPropertyChanged(() => IsNavigationToolbarVisible);
			}
		}

		public string HelpSourcePath
		{
			get => helpSourcePath;
			set
			{
				if (helpSourcePath == value)
					return;
				helpSourcePath = value;
				OnPropertyChanged(() => HelpSourcePath);
			}
		}

		/// <summary>
		/// Builds a new engine on each call from the index in the help folder and the synonym sets,
		/// searching the Description and Text fields.
		/// </summary>
		private void PerformSearch()
		{
			var synonymFilePath = Path.Combine(helpSourcePath, "synonyms.csv");
			var synonyms = ReadSynonymFile(synonymFilePath);
			var searchEngine = new SearchEngine
			{
				SearchIndex = new SearchIndex(helpSourcePath),
				SearchBehavior = new SynonymSearchBehavior
				{
					SynonymSets = synonyms
				}
			};
			var searchFields = new List<string> { "Description", "Text" };
			var searchEngineResults = searchEngine.PerformSearch<TopicDocument>(SearchText, searchFields);
			// Titles and snippets are HTML-decoded, and the leftover "&nbsp" text is stripped from
			// snippets. Results whose ID is not in the internal TOC are dropped.
			var results = searchEngineResults.Select(result => new HelpSearchResult
				{
					TopicId = result.Fields["Id"],
					TopicTitle = WebUtility.HtmlDecode(result.Fields["Description"]),
					ParentTopicTitle = GetParentTopicTitle(result.Fields["Id"]),
					Snippet = WebUtility.HtmlDecode(result.Fragments["Text"]).Replace("&nbsp", "")
				})
				.Where(x => ExistsInToc(x.TopicId)).ToList();
			SearchResults = results;
		}
		
		/// <summary>
		/// Each line is one synonym set split on commas: "print,output" gives ["print", "output"].
		/// A missing file gives an empty list; a read error keeps the lines read before it.
		/// </summary>
		private static List<List<string>> ReadSynonymFile(string filePath)
		{
			var synonyms = new List<List<string>>();

			if (!File.Exists(filePath)) return synonyms;

			try
			{
				using (var sr = new StreamReader(File.OpenRead(filePath)))
				{
					while (!sr.EndOfStream)
					{
						var line = sr.ReadLine();
						if (line == null) continue;
						var items = line.Split(',').ToList();
						synonyms.Add(items);
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}

			return synonyms;
		}
		
		private bool ExistsInToc(string topicId)
		{
			// Matches IDs without case against every item of the full tree.
			var tocItems = internalTocItems.Flatten(t => t.Children).ToList();
			var tocItem = tocItems.FirstOrDefault(t => t.Id.ToLower() == topicId.ToLower());
			return tocItem != null;
		}
		
		private string GetParentTopicTitle(string topicId)
		{
			// Stays empty when the topic is not found or has no parent.
			var parentTopicTitle = "";
			var tocItems = internalTocItems.Flatten(t => t.Children).ToList();
			var tocItem = tocItems.FirstOrDefault(t => t.Id.ToLower() == topicId.ToLower());
			if (tocItem?.Parent != null)
			{
				parentTopicTitle = tocItem.Parent.Description;
			}
			return parentTopicTitle;
		}
		
		private void ClearSearchText()
		{
			// Setting SearchText runs UpdateSearch, which can remove a current search entry from
			// history.
			SearchText = "";
			SearchViewText = "";
		}
		
		private void ClearSelectedTopic()
		{
			SelectedTocItem = null;
			SelectedTopicPath = null;
		}
				
		private void HandleCloseSearchBarCommand()
		{
			IsSearchBarVisible = false;
			ClearSearchText();
		}
		
		private void HandleCloseSearchResultsBarCommand()
		{
			// Going back first moves the index off the search entry, so the clearing that follows
			// leaves that entry reachable with Forward.
			HandleBackCommand();
			ClearSearchText();
		}
		
		private void HandleAboutMenuCommand()
		{
			ShowAboutBox();
		}
		
		private void HandleAboutCommand()
		{
			ShowAboutBox();
		}
		
		private void ShowAboutBox()
		{
			var executingAssembly = Assembly.GetExecutingAssembly();
			const string resourceName = "Help.Assets.ThirdPartyCopyrightNotice.txt";
			var copyrightText = string.Empty;
			using (var stream = executingAssembly.GetManifestResourceStream(resourceName))
			{
				if (stream != null)
				{
					using (var reader = new StreamReader(stream))
					{
						copyrightText = reader.ReadToEnd();
					}
				}
			}
			
			var aboutBox = new UxtAboutBox
			{
				ProductName = Resources.ProductName,
				VersionNumber = GetApplicationVersion(),
				CopyrightYears = string.Format("2010-{0}", DateTime.Now.Year),
				ThirdPartyCopyrightNoticeText = copyrightText,
				TechSupportVisibility = Visibility.Collapsed,
				AntiPiracyVisibility = Visibility.Collapsed,
				AppIconXamlImageTemplate = (ControlTemplate) Application.Current.TryFindResource("Com_AppIcon_Help"),
				Owner = Application.Current.MainWindow
			};
			aboutBox.ShowDialog();
		}

		private string GetApplicationVersion()
		{
			var location = Assembly.GetExecutingAssembly().Location;
			var versionInfo = FileVersionInfo.GetVersionInfo(location);
			return string.Format("Version: {0}.{1}.{2}.{3}", versionInfo.FileMajorPart, versionInfo.FileMinorPart,
				versionInfo.FileBuildPart, versionInfo.FilePrivatePart);
		}

		private void HandleLoadedCommand()
		{
			if (App.CommandLineArgs.ContainsKey("/content"))
			{
				// The path is lowercased and stripped of trailing backslashes and quotes; a
				// relative path is resolved against the base directory.
				var path = App.CommandLineArgs["/content"].ToLower();
				path = path.TrimEnd('\\', '"');
				HelpSourcePath = Path.IsPathRooted(path) ? path : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
			}

			if (App.CommandLineArgs.ContainsKey("/theme"))
			{
				// Matched without case; any value other than "light" selects the dark theme.
				IsLightTheme = App.CommandLineArgs["/theme"].ToLower() == "light";
			}

			// Without data the TOC stays empty, so a topic asked for is reported as not found.
			if (HelpFilesExist())
			{
				LoadToc();
			}
			
			// Set before topic navigation; from here on, theme changes no longer toggle the
			// settings pane.
			isLoaded = true;
			if (App.CommandLineArgs.ContainsKey("/topic"))
			{
				GoToTopic(App.CommandLineArgs["/topic"], null);
			}
			// A topic that is not found adds no history entry, so the start then goes home as
			// without one, and a search finds the entry it needs.
			if (HelpHistoryItems.Count == 0)
			{
				UpdateHelpHistory(new HelpHistoryItem {ViewState = HelpViewState.Home});
				GoHome();
			}
		}
		
		private void HandleHomeCommand()
		{
			// Adds a Home entry only when not already home, so repeated presses add no duplicates.
			if (VisualState != HelpViewState.Home.ToString())
			{
				UpdateHelpHistory(new HelpHistoryItem {ViewState = HelpViewState.Home});
			}
			GoHome();
		}
		
		private void HandleSearchCommand()
		{
			// The search entry is added first; GoToSearchResults then sets SearchText, and
			// UpdateSearch updates that entry in place instead of adding another.
			UpdateHelpHistory(new HelpHistoryItem { ViewState = HelpViewState.SearchResults, SearchText = SearchViewText});
			GoToSearchResults(SearchViewText);
		}
		
		private void HandleSearchBarCommand()
		{
			IsSearchBarVisible = true;
			ClearSearchText();
			// Raising and clearing focus at once lets each open request move focus again.
			IsSearchBarFocused = true;
			IsSearchBarFocused = false;
		}
		
		private void HandleNextTopicCommand()
		{
			// Works only in topic view; setting TopicUrl records the move in history.
			if (VisualState == HelpViewState.Topic.ToString() && NextTocItem != null)
			{
				TopicUrl = GetTopicUrl(NextTocItem, null);
			}
		}

		private void HandlePreviousTopicCommand()
		{
			if (VisualState == HelpViewState.Topic.ToString() && PreviousTocItem != null)
			{
				TopicUrl = GetTopicUrl(PreviousTocItem, null);
			}
		}

		private void HandleNavigationToolbarCommand(bool isVisible)
		{
			IsNavigationToolbarVisible = isVisible;
		}
		
		private void HandleBackCommand()
		{
			if (!CanGoBack)
				return;
			
			// isNavigating is set around the replay so the TopicUrl it sets adds no entry, and the
			// index moves before the replay reads it.
			isNavigating = true;
			HelpHistoryIndex--;
			GoToCurrentHistoryItem();
			isNavigating = false;
		}
		
		private void HandleForwardCommand()
		{
			if (!CanGoForward)
				return;

			isNavigating = true;
			HelpHistoryIndex++;
			GoToCurrentHistoryItem();
			isNavigating = false;
		}
		
		/// <summary>
		/// Drops forward entries as a browser does before appending: [A, B, C] at index 0 plus D
		/// becomes [A, D] at index 1.
		/// </summary>
		private void UpdateHelpHistory(HelpHistoryItem item)
		{
			if (HelpHistoryItems.Count > 0 && HelpHistoryIndex < HelpHistoryItems.Count - 1)
			{
				var count = HelpHistoryItems.Count - 1 - HelpHistoryIndex;
				HelpHistoryItems.RemoveRange(HelpHistoryIndex + 1, count);
			}
			HelpHistoryItems.Add(item);
			HelpHistoryIndex = HelpHistoryItems.Count - 1;
		}
		
		private void ClearHelpHistoryFromCurrentIndex()
		{
			// Removes the current entry and all after it, then steps back one: [A, B, C] at index
			// 2 becomes [A, B] at index 1.
			HelpHistoryItems.RemoveRange(HelpHistoryIndex, HelpHistoryItems.Count - HelpHistoryIndex);
			HelpHistoryIndex--;
		}

		private void GoToCurrentHistoryItem()
		{
			switch (HelpHistoryItems[HelpHistoryIndex].ViewState)
			{
				case HelpViewState.Topic:
					IsSearchBarVisible = false;
					GoToTopic(HelpHistoryItems[HelpHistoryIndex].TopicId, HelpHistoryItems[HelpHistoryIndex].SubTopicId);
					break;
				case HelpViewState.Home:
					IsSearchBarVisible = false;
					GoHome();
					break;
				case HelpViewState.SearchResults:
					// Clearing TopicUrl means a later pick of the same topic is not ignored by the
					// setter's same-URL check.
					TopicUrl = "";
					IsSearchBarVisible = true;
					SelectedSearchResult = null;
					GoToSearchResults(HelpHistoryItems[HelpHistoryIndex].SearchText);
					break;
			}
		}

		private string GetTopicUrl(TocItem topicItem, string subTopicId)
		{
			var topicId = topicItem.Id;
			if (topicItem.IsSubTopic)
			{
				topicId = topicId.Substring(0, topicId.IndexOf("_", StringComparison.Ordinal));
			}
			
			var url = "file:///" + Path.Combine(helpSourcePath, topicId + ".html").Replace("\\","/");
			if (!string.IsNullOrEmpty(topicItem.SubTopicId))
			{
				url = url + "#" + topicItem.SubTopicId;
			}
			else if (!string.IsNullOrEmpty(subTopicId))
			{
				url = url + "#" + subTopicId;
			}
			return url;
		}

		private void GoToTopic(string topicId, string subTopicId)
		{
			// Searches the full tree, so hidden topics can still be opened by ID.
			LocateTopic(internalTocItems, topicId, out var tocItem);
			if (tocItem != null)
			{
				TopicUrl = GetTopicUrl(tocItem, subTopicId);
				// Called here as well because the TopicUrl setter skips FindTopic during history
				// replay and for a repeated URL.
				FindTopic(string.IsNullOrEmpty(subTopicId) ? topicId : topicId + "_" + subTopicId);
				GoToVisualState(HelpViewState.Topic);
			}
			else
			{
				// An unknown ID only shows an error; no history entry or state change is made.
				var messageBoxService = new MessageBoxService();
				var messageBoxViewModel = new MessageBoxViewModel
				{
					Title = Resources.TopicNotFoundTitleText,
					Message = string.Format(Resources.TopicNotFoundMessageText, topicId),
					Severity = MessageBoxSeverity.Error,
					ResponseGroup = MessageBoxResponseGroups.Ok
				};
				messageBoxService.ShowMessageBox(messageBoxViewModel, Application.Current.MainWindow);
			}
		}
		
		private void GoHome()
		{
			// Clearing the search text may first remove a current search entry from history.
			ClearSearchText();
			ClearSelectedTopic();
			GoToVisualState(HelpViewState.Home);
		}
		
		private void GoToSearchResults(string historySearchText)
		{
			// If the text equals the current SearchText, the setter returns early and the previous
			// results stay shown without a new search.
			GoToVisualState(HelpViewState.SearchResults);
			SearchText = historySearchText;
		}

		internal void GoToVisualState(HelpViewState helpViewState)
		{
			// The search bar is hidden in every state except search results; TopicGuid is cleared
			// for Home and SearchResults and kept for Topic.
			if (helpViewState != HelpViewState.SearchResults)
			{
				IsSearchBarVisible = false;
			}
			switch (helpViewState)
			{
				case HelpViewState.Home:
					if (TopicGuid != Guid.Empty)
					{
						TopicGuid = Guid.Empty;
					}
					break;
				case HelpViewState.SearchResults:
					if (TopicGuid != Guid.Empty)
					{
						TopicGuid = Guid.Empty;
					}
					break;
			}
			VisualState = helpViewState.ToString();
		}
	}
}
