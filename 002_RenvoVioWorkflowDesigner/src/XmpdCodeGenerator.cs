/*
 * Declares two enumerations, one of HTML template column kinds and one of generator block names,
 * with no behavior of their own.
 */
using System;
using RenvoVio.Workflow.Core.Model;

namespace RenvoVio.Workflow.Designer
{
    #region General Types

    internal enum HtmlTemplateColumnType
    {
        Input,
        CheckBox,
        TextArea,
        ComboBox,
        ChildTable
    }
    public enum GeneratorBlockName
    {
        Activity,
        Transition,
        Actor,
        Command,
        Action,
        Parameter,
        Localization
    }

    #endregion
}
