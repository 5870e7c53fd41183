using System;
namespace DataAggregator.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("tool", "version")]
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3,
    }

    /// <summary>
    /// Specify what is considered to be unused as an implicitly
    /// used value in addition to the default set
    /// </summary>
    [Flags]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("tool", "version")]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Only entity marked with attribute considered used</summary>
        Access = 1,

        /// <summary>Indicates implicit assignment</summary>
        Assign = 2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>Indicates implicit instantiation of a type</summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    [Flags]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("tool", "version")]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        /// <summary>Members of entity marked with attribute are considered used</summary>
        Members = 2,
        /// <summary> Entity marked with attribute and all its members considered used </summary>
        WithMembers = Itself | Members,
    }

    /// <summary>
    /// Marks the method that raises PropertyChanged in a class that implements
    /// INotifyPropertyChanged
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("tool", "version")]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }

    /// <summary>
    /// Specify how the parameter of a collection type is used when passed as an argument
    /// </summary>
    [Flags]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("tool", "version")]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = ModifyExistingContent | 4
    }
}
