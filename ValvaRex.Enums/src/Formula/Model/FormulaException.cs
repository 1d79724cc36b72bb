/*
 * Wraps another exception and keeps its message and inner exception. Subclasses can map that
 * message to a Code and Parameters by supplying regex patterns.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ValvaRex.Enums.Formula.Model
{
  public class FormulaException : Exception
  {
    public List<string> Parameters = new List<string>();

    public string Code { get; set; }

    public string TranslatedMessage { get; set; }

    protected virtual IEnumerable<KeyValuePair<string, string>> PatternMessages
    {
      get
      {
        return null;
      }
    }

    public FormulaException(Exception exception)
      : base(exception.Message, exception)
    {
      // The base class returns null here, so Code stays unset and Parameters empty. An override
      // runs before any subclass constructor body, so it must not rely on fields that body sets.
      if (this.PatternMessages == null)
        return;
      foreach (KeyValuePair<string, string> patternMessage in this.PatternMessages)
      {
        Match match = Regex.Match(exception.Message, patternMessage.Value);
        if (match.Success)
        {
          this.Code = patternMessage.Key;
          int count = match.Groups.Count;
          // Group 0 is the whole match, so only real captures are kept. A pattern with two capture
          // groups gives Count 3 and adds two parameters.
          for (int index = 1; index < count; ++index)
            this.Parameters.Add(match.Groups[index].Value);
          break;
        }
      }
    }
  }
}
