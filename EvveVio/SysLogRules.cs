/*
 * Describes syslog parsing rules as plain data: SysLogRules holds a list of SysLogRule, and each
 * rule has whole-message fields, a list of SysLogOperation entries and a SysLogDefault. The
 * ConvertNullField methods normalize a loaded object graph. Every null string becomes empty, and
 * every missing SysLogField or SysLogDefault becomes a new instance, working from the rule down
 * into its fields, default and operations. After SysLogRule.ConvertNullField, every string and
 * sub-object below the rule is non-null except Preprocess, which is left as it is.
 */
using System.Collections.Generic;

namespace EvveVio
{
    public class SysLogRules
    {
        /// <summary>
        /// Starts as an empty list, so a rules object with no entries still enumerates instead of
        /// being null.
        /// </summary>
        public List<SysLogRule> Rules { get; set; } = new List<SysLogRule>();
    }

    public class SysLogRule
    {
        public string SourceIP { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts empty rather than null, because ConvertNullField iterates this list directly.
        /// </summary>
        public List<SysLogOperation> Operations { get; set; } = new List<SysLogOperation>();
        public string DefaultDelimiter { get; set; }
        public int MessageStartPosition { get; set; }
        public SysLogField DateField { get; set; }
        public SysLogField HostNameField { get; set; }
        public SysLogField ProcessNameField { get; set; }
        public SysLogField MessageField { get; set; }
        public string OperationCategory { get; set; }
        public SysLogPreprocess Preprocess { get; set; }
        public SysLogDefault Default { get; set; }

        // A section the rule file leaves out gets an inactive, empty one
        public void ConvertNullField()
        {
            // The rule's own strings are normalized first; each SysLogField and Default is then
            // created if missing and normalized in the same expression.
            if (SourceIP == null)
            {
                SourceIP = "";
            }
            if (Name == null)
            {
                Name = "";
            }
            if (DefaultDelimiter == null)
            {
                DefaultDelimiter = "";
            }
            if (OperationCategory == null)
            {
                OperationCategory = "";
            }
            (this.DateField = this.DateField ?? new SysLogField()).ConvertNullField();
            (this.HostNameField = this.HostNameField ?? new SysLogField()).ConvertNullField();
            (this.ProcessNameField = this.ProcessNameField ?? new SysLogField()).ConvertNullField();
            (this.MessageField = this.MessageField ?? new SysLogField()).ConvertNullField();
            (this.Default = this.Default ?? new SysLogDefault()).ConvertNullField();

            // Operations are normalized last, and each one fills its own thirteen SysLogField
            // slots the same way, so one call on the rule covers the whole tree below it.
            foreach(SysLogOperation s in Operations)
            {
                s.ConvertNullField();
            }
        }
    }

    public class SysLogField
    {
        public int Active { get; set; }
        public int Position { get; set; }
        public int KeyValueFlag { get; set; }
        public string Key { get; set; }
        public string JSONToken { get; set; }
        public string Custom { get; set; }
        public int ApplyRegex { get; set; }
        public string RegExExpression { get; set; }

        /// <summary>
        /// Builds a one-line summary that leaves out ApplyRegex and RegExExpression; a null string
        /// prints as nothing. For example, Active 1 and Position 3 with the other fields unset give
        /// "E:1 Pos:3 KFlag:0 Key:  JToken: Custom:".
        /// </summary>
        public string GetString()
        {
            return "E:" + this.Active + " Pos:" + this.Position + " KFlag:" + this.KeyValueFlag + " Key: " + this.Key + " JToken:" + this.JSONToken + " Custom:" + this.Custom;
        }

        /// <summary>
        /// Only the four strings change; the int settings keep their values, which are 0 when
        /// absent.
        /// </summary>
        public void ConvertNullField()
        {
            if (Key == null)
            {
                Key = "";
            }
            if (JSONToken == null)
            {
                JSONToken = "";
            }
            if (Custom == null)
            {
                Custom = "";
            }
            if (RegExExpression == null)
            {
                RegExExpression = "";
            }
        }

    }

    public class SysLogPreprocess
    {
        public int ConvertToJason { get; set; }
    }
    public class SysLogDefault
    {
        public int Active { get; set; }
        public int EventID { get; set; }
        public string EventName { get; set; }

        /// <summary>
        /// Only EventName is replaced when null; Active and EventID are left unchanged.
        /// </summary>
        public void ConvertNullField()
        {
            if (EventName == null)
            {
                EventName = "";
            }
        }

    }

    public class SysLogOperation
    {
        public int Active { get; set; }
        public string BodyDelimiter { get; set; }
        public string Search1 { get; set; }
        public string Search2 { get; set; }
        public int EventID { get; set; }
        public string EventName { get; set; }
        public SysLogField User { get; set; }
        public SysLogField Node { get; set; }
        public SysLogField Domain { get; set; }
        public SysLogField Class1 { get; set; }
        public SysLogField Class2 { get; set; }
        public SysLogField Value1 { get; set; }
        public SysLogField Value2 { get; set; }
        public SysLogField Object1 { get; set; }
        public SysLogField Object2 { get; set; }
        public SysLogField UDF1 { get; set; }
        public SysLogField UDF2 { get; set; }
        public SysLogField UDF3 { get; set; }
        public SysLogField UDF4 { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Fills the four strings, then replaces each missing SysLogField with a new one whose
        /// Active is 0 and normalizes it; fields that are present keep their values, and only their
        /// null strings change.
        /// </summary>
        public void ConvertNullField()
        {
            if (BodyDelimiter == null)
            {
                BodyDelimiter = "";
            }
            if (Search1 == null)
            {
                Search1 = "";
            }
            if (Search2 == null)
            {
                Search2 = "";
            }
            if (EventName == null)
            {
                EventName = "";
            }
            (this.User = this.User ?? new SysLogField()).ConvertNullField();
            (this.Node = this.Node ?? new SysLogField()).ConvertNullField();
            (this.Domain = this.Domain ?? new SysLogField()).ConvertNullField();
            (this.Class1 = this.Class1 ?? new SysLogField()).ConvertNullField();
            (this.Class2 = this.Class2 ?? new SysLogField()).ConvertNullField();
            (this.Value1 = this.Value1 ?? new SysLogField()).ConvertNullField();
            (this.Value2 = this.Value2 ?? new SysLogField()).ConvertNullField();
            (this.Object1 = this.Object1 ?? new SysLogField()).ConvertNullField();
            (this.Object2 = this.Object2 ?? new SysLogField()).ConvertNullField();
            (this.UDF1 = this.UDF1 ?? new SysLogField()).ConvertNullField();
            (this.UDF2 = this.UDF2 ?? new SysLogField()).ConvertNullField();
            (this.UDF3 = this.UDF3 ?? new SysLogField()).ConvertNullField();
            (this.UDF4 = this.UDF4 ?? new SysLogField()).ConvertNullField();
        }
    }
}
