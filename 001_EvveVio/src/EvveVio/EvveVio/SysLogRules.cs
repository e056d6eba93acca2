using System.Collections.Generic;

namespace EvveVio
{
    public class SysLogRules
    {
        public List<SysLogRule> Rules { get; set; } = new List<SysLogRule>();
    }

    public class SysLogRule
    {
        public string SourceIP { get; set; }
        public string Name { get; set; }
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

        public void ConvertNullField()
        {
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
            this.DateField.ConvertNullField();
            this.HostNameField.ConvertNullField();
            this.ProcessNameField.ConvertNullField();
            this.MessageField.ConvertNullField();
            this.Default.ConvertNullField();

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

        public string GetString()
        {
            return "E:" + this.Active + " Pos:" + this.Position + " KFlag:" + this.KeyValueFlag + " Key: " + this.Key + " JToken:" + this.JSONToken + " Custom:" + this.Custom;
        }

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
            this.User.ConvertNullField();
            this.Node.ConvertNullField();
            this.Domain.ConvertNullField();
            this.Class1.ConvertNullField();
            this.Class2.ConvertNullField();
            this.Value1.ConvertNullField();
            this.Value2.ConvertNullField();
            this.Object1.ConvertNullField();
            this.Object2.ConvertNullField();
            this.UDF1.ConvertNullField();
            this.UDF2.ConvertNullField();
            this.UDF3.ConvertNullField();
            this.UDF4.ConvertNullField();
        }
    }
}
