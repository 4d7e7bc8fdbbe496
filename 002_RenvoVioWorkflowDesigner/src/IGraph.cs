/*
 * Declares the contract for turning a process definition into graph markup.
 */
using RenvoVio.Workflow.Core.Model;

namespace RenvoVio.Workflow.Designer
{
    public interface IGraph
    {
        string GenerateGraph(ProcessDefinition processDef, GeneratorSettings settings);
    }
}
