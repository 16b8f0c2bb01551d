/*
 * Holds one join condition as three plain strings: a left property name, an operator and a right
 * property name, all freely settable with no checks.
 */
using System.Windows;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Extensibility;
using VALRELIO.Studio.Common;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Editor.Query.Properties;

namespace VALRELIO.Studio.Controls.Editor.Query
{
	class JoinCondition
	{
		public JoinCondition() { }

		public string LeftProperty
		{
			get; 
			set;
		}

		public string Operator
		{
			get;
			set;
		}

		public string RightProperty
		{
			get;
			set;
		}
	}
}
