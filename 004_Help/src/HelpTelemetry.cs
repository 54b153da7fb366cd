/*
 * Fixed string names for help telemetry. Application identifies the app, Event holds event names,
 * and EventProperty holds the names of properties that may accompany those events. Every getter in
 * Event and EventProperty returns a literal spelled exactly as its own property name. Renaming a
 * property therefore does not change the string it returns, and editing a literal does not rename
 * the property.
 */
namespace Help
{
	public static class HelpTelemetry
	{
		#region Constructors

		/// <summary>
		/// An explicit static constructor runs before the first access to any static member of
		/// HelpTelemetry, so Application is already set whenever it is read.
		/// </summary>
		static HelpTelemetry()
		{
			Application = "help-wpf";
		}

		#endregion

		#region Properties
		/// <summary>
		/// A get-only auto-property can be assigned only in the static constructor, so this value
		/// is fixed after type initialization; "help-wpf" is also the only value here that does not
		/// repeat its member name.
		/// </summary>
		public static string Application { get; }
		#endregion

		/// <summary>
		/// Event names are intentionally hardcoded.
		/// If a representation in manager for the help event is needed, manager code should reference these properties
		/// </summary>
		public static class Event
		{
			#region Overflow Events

				/// <summary>
				/// These are properties rather than const fields: a const would be copied into each
				/// referencing assembly at compile time, while a getter is read at run time, so a
				/// changed literal reaches callers in other assemblies without recompiling them.
				/// </summary>
				public static string AboutMenuClicked
				{
					get { return "AboutMenuClicked"; }
				}

				public static string PrintMenuClicked
				{
					get { return "PrintMenuClicked";}
				}

				public static string ShortcutsMenuClicked
				{
					get { return "ShortcutsMenuClicked"; }
				}


				public static string OverflowMenuOpened
				{
					get { return "OverflowMenuOpened"; }
				}

				public static string OverflowMenuClosed
				{
					get { return "OverflowMenuClosed"; }
				}

			#endregion

			#region TOC Events

				public static string TocClosed
				{
					get{return "TocClosed";}
				}

				public static string TocOpened
				{
					get{return "TocOpened";}
				}

				public static string TocClicked
				{
					get{return "TocClicked";}
				}

			#endregion

			#region Find events

				public static string FindClosed
				{
					get{return "FindClosed";}
				}

				public static string FindOpened
				{
					get{return "FindOpened";}
				}


				public static string FindInitiated
				{
					get{return "FindInitiated";}
				}


			#endregion

			#region Navigation events

				public static string ForwardClicked
				{
					get{return "ForwardClicked";}
				}

				public static string BackClicked
				{
					get{return "BackClicked";}
				}

				public static string HomeClicked
				{
					get{return "HomeClicked";}
				}

				/// <summary>
				/// HomeLoaded is the only name in this region that does not end in Clicked.
				/// </summary>
				public static string HomeLoaded
				{
					get{return "HomeLoaded";}
				}

				public static string NextTopicClicked
				{
					get{return "NextTopicClicked";}
				}

				public static string PreviousTopicClicked
				{
					get{return "PreviousTopicClicked";}
				}

			#endregion

			#region Search events

				public static string SearchedFromBar
				{
					get{return "SearchedFromBar";}
				}

				public static string SearchedFromHome
				{
					get{return "SearchedFromHome";}
				}

				public static string SearchResultClicked
				{
					get{return "SearchResultClicked";}
				}

				/// <summary>
				/// The plural "Results" here differs from the singular in SearchResultClicked; the
				/// strings must be matched character for character.
				/// </summary>
				public static string SearchResultsLoaded
				{
					get{return "SearchResultsLoaded";}
				}

				public static string SearchBarOpened
				{
					get{return "SearchBarOpened";}
				}

				public static string SearchBarClosed
				{
					get{return "SearchBarClosed";}
				}

			#endregion

			#region Element Events

				public static string ExpandableElementClicked
				{
					get{return "ExpandableElementClicked";}
				}

				public static string VideoClicked
				{
					get{return "VideoClicked";}
				}

			#endregion

			#region Topic events

				public static string TopicLoaded
				{
					get{return "TopicLoaded";}
				}

				/// <summary>
				/// TopicScrolled and TopicLoaded are distinct strings from LinkClicked, so they
				/// stay separate events even when they concern the same topic.
				/// </summary>
				public static string TopicScrolled
				{
					get{return "TopicScrolled";}
				}

				public static string LinkClicked
				{
					get{return "LinkClicked";}
				}

			#endregion

			#region Window Events

				public static string WindowActivated
				{
					get{return "WindowActivated";}
				}

				public static string WindowDeactivated
				{
					get{return "WindowDeactivated";}
				}


				public static string WindowMinimized
				{
					get{return "WindowMinimized";}
				}

				public static string WindowMaximized
				{
					get{return "WindowMaximized";}
				}

				public static string WindowRestored
				{
					get{return "WindowRestored";}
				}

			#endregion

			#region User made Shortcut used events

				/// <summary>
				/// Each shortcut name is a separate string from its menu or button counterpart, for
				/// example UsedPrintShortcut beside PrintMenuClicked and UsedBackShortcut beside
				/// BackClicked, so keyboard use stays distinguishable.
				/// </summary>
				public static string UsedFindShortcut
				{
					get{return "UsedFindShortcut";}
				}

				public static string UsedPrintShortcut
				{
					get{return "UsedPrintShortcut";}
				}

				public static string UsedNextTopicShortcut
				{
					get{return "UsedNextTopicShortcut";}
				}

				public static string UsedPreviousTopicShortcut
				{
					get{return "UsedPreviousTopicShortcut";}
				}

				public static string UsedBackShortcut
				{
					get{return "UsedBackShortcut";}
				}

				public static string UsedForwardShortcut
				{
					get{return "UsedForwardShortcut";}
				}

			#endregion

			#region Misc Events

				/// <summary>
				/// These names share no theme; they follow the same rule of returning their own
				/// property name.
				/// </summary>
				public static string OpenedInContext
				{
					get { return "OpenedInContext"; }
				}

				public static string AboutShellClicked
				{
					get { return "AboutShellClicked"; }
				}

				public static string PrintableGuideClicked
				{
					get { return "PrintableGuideClicked"; }
				}

				public static string ThemeMenuClicked
				{
					get { return "ThemeMenuClicked"; }
				}

				public static string TimeInTopic
				{
					get { return "TimeInTopic"; }
				}

				public static string TimeAway
				{
					get { return "TimeAway"; }
				}
			#endregion
		}

		/// <summary>
		/// Valid property names for help event properties including the values to fill these property names with.
		/// These properties may accompany one or more HelpEvents
		/// </summary>
		public static class EventProperty
		{
			#region Properties

				/// <summary>
				/// Unlike Event, this class has no sub-regions; FindText comes first, and the
				/// remaining keys follow in alphabetical order.
				/// </summary>
				public static string FindText
				{
					get { return "FindText"; }
				}
				/// <summary>
				/// Current-prefixed keys sit beside unprefixed ones (CurrentUrl and Url,
				/// CurrentTopicId and TopicId), and each pair holds two different strings, so one
				/// key cannot stand in for the other.
				/// </summary>
				public static string CurrentUrl
				{
					get { return "CurrentUrl"; }
				}
				public static string CurrentSubTopicId
				{
					get { return "CurrentSubTopicId"; }
				}
				public static string CurrentTopicId
				{
					get { return "CurrentTopicId"; }
				}
				public static string CurrentTopicTitle
				{
					get { return "CurrentTopicTitle"; }
				}
				public static string ElementId
				{
					get { return "ElementId"; }
				}
				/// <summary>
				/// Despite its Is prefix, this returns the key string "IsLightTheme", not a
				/// boolean.
				/// </summary>
				public static string IsLightTheme
				{
					get { return "IsLightTheme"; }
				}
				public static string SearchTerms
				{
					get { return "SearchTerms"; }
				}
				public static string SubTopicId
				{
					get { return "SubTopicId"; }
				}
				public static string TopicId
				{
					get { return "TopicId"; }
				}
				public static string TopicTitle
				{
					get { return "TopicTitle"; }
				}
				public static string Url
				{
					get { return "Url"; }
				}
		#endregion
		}
	}
}
