/*
 * Builds an mxGraph XML model string from a process definition: one swimlane per distinct activity
 * state, a task node per activity placed in its state's swimlane, and an edge per transition.
 * GenerateGraph walks the states in a fixed order, accumulating x and y offsets, and appends
 * fragments from the static helpers into one StringBuilder. The helpers derive element ids from
 * names with fixed prefixes, so edges and task parents find their targets only because the same
 * helper builds both the referencing and the referenced id. Root cells 0 and 1 are written first
 * because every swimlane and unlaned task uses parent 1.
 */
using System;
using RenvoVio.Workflow.Core.Model;
using System.Linq;

namespace RenvoVio.Workflow.Designer
{
    public class MxGraph : IGraph
    {
        public string GenerateGraph(ProcessDefinition processDef, GeneratorSettings settings)
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(@"<mxGraphModel>
	<root>
		<Workflow label=""Swimlanes"" description="""" href="""" id=""0"">
			<mxCell />
		</Workflow>
		<Layer label=""Default Layer"" description="""" href="""" id=""1"">
			<mxCell parent=""0"" />
		</Layer>");

            int pointYSwimlane = 0;

            // Initial states come first, then non-final before final, then by name; Distinct keeps
            // each state's first position, so states Start (initial), Work and End (final) give
            // rows Start, Work, End.
            var states = processDef.Activities.OrderByDescending(a => a.IsInitial).ThenBy(a => a.IsFinal).ThenBy(a => a.State).Select(a => a.State).Distinct().ToArray();

            for (int i = 0; i < states.Length; i++)
            {
                int pointX = settings.MarginX;

                // Blank states get no swimlane; their activities hang on layer 1 and so take the
                // absolute y pointYSwimlane + 30 instead of 30 inside the lane.
                if (!string.IsNullOrWhiteSpace(states[i]))
                    builder.Append(FormedState(states[i], FormedStateId(states[i]), settings.Color[i % settings.Color.Length], pointX, pointYSwimlane));

                foreach (var ad in processDef.Activities.Where(a => a.State == states[i]).ToArray())
                {
                    // With MarginX 10 the lane sits at x 10, the first task at 30 and the next at
                    // 30 + 130 + 20 = 180, where 130 is the 120 task width plus 10.
                    pointX += 2 * settings.MarginX;
                    var pointY = string.IsNullOrWhiteSpace(ad.State) ? pointYSwimlane + 30 : 30;
                    builder.Append(FormedActivity(ad.Name,ad.State,ad.IsInitial,ad.IsFinal, pointX, pointY));
                    pointX += 130;
                }
                // Each row takes the 160 swimlane height plus a 10 gap.
                pointYSwimlane += 170;
            }
            foreach (var td in processDef.Transitions.ToArray())
            {
                builder.Append(FormedTransition(settings,td.Name, td.From.Name, td.To.Name, td.Classifier.ToString()));
            }
            builder.Append(@"</root></mxGraphModel>");
            return builder.ToString();
        }

        #region StaticHelpers
        private static string FormedTransition(GeneratorSettings settings, string name,string fromName, string toName, string classifier)
        {
            var sourceId = FormedActivityId(fromName);
            var targetId = FormedActivityId(toName);
            string style = String.Empty;
            // Only NextState and Direct get the direct style; every other classifier falls to the
            // reverse style.
            if (classifier == TransitionClassifier.NextState.ToString() || classifier == TransitionClassifier.Direct.ToString())
                style = settings.TransitionClassifierDirectStyle;
            else
                style = settings.TransitionClassifierReverseStyle;
            return string.Format(@"<Edge href="""" id=""{0}"">
	            <mxCell edge=""1"" parent=""1"" source=""{1}"" target=""{2}"" style=""{3}"">
		            <mxGeometry as=""geometry"" />
	            </mxCell>
            </Edge>",FormedTransitionId(name),sourceId,targetId, style);
        }

        private static string FormedState(string stateName, string stateId, string color, int x, int y)
        {
            return string.Format(@"<Swimlane label=""{0}"" customAttribute=""{1}"" description="""" href="""" id=""{2}"">
	                <mxCell style=""swimlane;fillColor={3};startSize=38""
		                vertex=""1"" connectable=""0"" parent=""1"">
		                <mxGeometry x=""{4}"" y=""{5}"" width=""900"" height=""160""
			                as=""geometry"" />
	                </mxCell>
                </Swimlane>",stateName,stateName,stateId,color,x,y);
        }

       private static string FormedActivity(string name,string state, bool isInitial, bool isFinal, int x, int pointY)
        {
            var style = "rounded";
            // Initial wins when an activity is both initial and final.
            if (isInitial)
            {
                style = "symbol;image=/content/mxgraph/images/symbols/event.png";

            }
            else if (isFinal)
            {
                style = "symbol;image=/content/mxgraph/images/symbols/event_end.png";
            }
            var parentId = string.IsNullOrWhiteSpace(state) ? "1" : FormedStateId(state);

            return string.Format(@"<Task label=""{0}"" description="""" href="""" id=""{1}"">
	<mxCell style=""{3}"" vertex=""1"" parent=""{2}"">
		<mxGeometry x=""{4}"" y=""{5}"" width=""120"" height=""50"" as=""geometry"" />
	</mxCell>
</Task>",name,FormedActivityId(name),parentId,style, x, pointY);
        }

        private static string FormedStateId(string name)
        {
            return string.Format("state_{0}",name);
        }

        private static string FormedActivityId(string name)
        {
            return string.Format("activity_{0}", name);
        }

        private static string FormedTransitionId(string name)
        {
            return string.Format("tran_{0}",name);
        }
        #endregion
    }
}
