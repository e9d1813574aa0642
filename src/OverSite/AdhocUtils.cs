/*
 * Declares two enums: the transition rules a site uses, each with Description text, and a power
 * state.
 */
using System.Management;
using System.ComponentModel;
using System.Windows.Forms;

namespace OverSite
{
	public enum SiteTransitionRulesUsage
	{
		/// <summary>
		/// None's Description text is empty.
		/// </summary>
		[Description("")]
		None,
		[Description("Use my rules")]
		MyRules,
		[Description("Use default rules")]
		Default,
	}

	public enum PowerState
	{
		Unknown = 0,
		Awake = 1,
		Suspended = 2
	}
}
