using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Tranquility.Net
{
    /// <summary>
    /// Encapsulates an advanced filter expressions. Expressions can be parsed from
    /// a string, or manually created by calling AdvancedFilter methods.
    /// </summary>
    public class AdvancedFilter
    {
        /// <summary>
        /// Every operator that Parse accepts; "like" is not in this list, so the "like" branch in
        /// ResourcePassesExpression can only be reached through a hand-built Expression.
        /// </summary>
        static readonly List<string> AllOperators = new List<string>
        {
            "eq",
            "exists",
            "gt",
            "gte",
            "likei",
            "lt",
            "lte",
            "ne",
            "nexists"
        };

        /// <summary>
        /// Operators that must be followed by one or more quoted values.
        /// </summary>
        static readonly List<string> ThreePartOperators = new List<string>
        {
            "eq",
            "gt",
            "gte",
            "likei",
            "lt",
            "lte",
            "ne"
        };

        /// <summary>
        /// Operators that take no value; their Values stay null after parsing.
        /// </summary>
        static readonly List<string> TwoPartOperators = new List<string>
        {
            "exists",
            "nexists"
        };

        /// <summary>
        /// Returns capture group 1 of each match when the pattern has a group and the whole match
        /// otherwise; for example "[^,]+" on "a,b" yields "a" and "b".
        /// </summary>
        internal static string[] GetMatches(string regex, string value)
        {
            return (from Match m in new Regex(regex).Matches(value)
                    select m.Groups.Count > 1 ? m.Groups[1].Value : m.Value).ToArray();
        }

        /// <summary>
        /// One term of the filter: one or more fields, an operator and an optional list of values.
        /// A term passes if any field matches any value.
        /// </summary>
        class Expression
        {
            internal Expression() { }

            internal string[] Fields { get; set; }
            internal string Op { get; set; }
            internal string[] Values { get; set; }

            public override string ToString()
            {
                // Format: (field1,field2 eq 'value1','value2')
                var fieldsString = new StringBuilder();
                for (int i = 0; i < Fields.Length; i++)
                {
                    fieldsString.Append(Fields[i]);

                    if (i < Fields.Length - 1)
                    {
                        fieldsString.Append(',');
                    }
                }

                if (Values != null)
                {
                    var valuesString = new StringBuilder();
                    for (int i = 0; i < Values.Length; i++)
                    {
                        valuesString.Append('\'').Append(Values[i]).Append('\'');
                        if (i < Values.Length - 1)
                        {
                            valuesString.Append(',');
                        }
                    }
                    // For example, fields a and b with op eq and values x and y give "(a,b eq
                    // 'x','y')".
                    return $"({fieldsString} {Op} {valuesString})";
                }
                return $"({fieldsString} {Op})";
            }
        }

        /// <summary>
        /// The fluent builder state starts empty; Parse nulls it so that ToString does not append
        /// an empty expression.
        /// </summary>
        AdvancedFilter()
        {
            _orExpressions = new List<List<Expression>>();
            _expressionFluent = new Expression();
            _andExpressionsFluent = new List<Expression>();
        }

        /// <summary>
        /// Returns new advanced filter that encapsulates the expression(s)
        /// represented by the string qa. If the query is invalid an
        /// ArgumentException is thrown instead.
        ///
        /// The following are in reference to the API documentation referencing
        /// advanced filters.
        ///
        /// An expression description list is unbracketed and has the form:
        ///
        /// L=E1 or E2 or ... En
        ///
        /// where Ei is a disjunction expression list of the form [1], that is
        ///
        /// Ei=[F1 or F2 or ... Fm]
        ///
        /// While a disjunction list is unbracketed with the form:
        ///
        /// T=(C1 or C2 or ... Cm)
        ///
        /// Where Ci is a conjunction list of the form (note there are parens not
        /// brackets)
        ///
        /// Ci=(D1 and D2 and ... Do)
        ///
        /// The smallest expression an expression term is: (F op value)
        ///
        /// F=(C1 and C2 and ... Cn) is a conjunction list
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if qa is a malformed expression.</exception>
        public static AdvancedFilter Parse(string qa)
        {
            // The fluent fields are cleared so CompleteFluentCreation does nothing on a parsed
            // filter.
            var advancedFilter = new AdvancedFilter()
            {
                _expressionFluent = null,
                _andExpressionsFluent = null
            };

            // Splits the text into top-level bracketed groups that end at ")or", skipping over
            // quoted text so parentheses or "or" inside values do not split a group.
            var unbracketedList = GetMatches("(\\((?:(?!\\)or)[^\\'])*(?:(?:\\'[^\\']*\\')(?:(?!\\)or)[^\\'])*)*\\))", qa);

            if (unbracketedList.Length == 0)
            {
                throw new ArgumentException($"Invalid advanced filter -- Invalid format", nameof(qa));
            }

            foreach (var bracketedList in unbracketedList)
            {
                // Splits a group into its "and"-joined terms; quoted text is skipped so "and"
                // inside a value does not split a term.
                var expressions = GetMatches("(\\((?:(?!and)[^\\'])*(?:(?:\\'[^\\']*\\')(?:(?!and)[^\\'])*)*\\))", bracketedList);

                if (expressions.Length == 0)
                {
                    throw new ArgumentException($"Invalid advanced filter -- Invalid format", nameof(qa));
                }

                var andExpressions = new List<Expression>();
                foreach (var expression in expressions)
                {
                    // Smallest unit: (field1 op 'value1' 'value2' 'value3')
                    var match = new Regex("^\\(([^\\s\\']+)\\s([^\\s\\']+)(?:\\s(\\'.*\\'))?\\)$").Match(expression);
                    // Regex.Match never returns null, so this check never fires; a term that fails
                    // the pattern continues with empty groups.
                    if (match == null)
                    {
                        throw new ArgumentException($"Invalid advanced filter -- Bad expression", nameof(qa));
                    }

                    // The field part is a comma-separated list, for example "a,b" gives two
                    // fields.
                    var fields = GetMatches("[^,]+", match.Groups[1].ToString());

                    if (fields.Length == 0)
                    {
                        throw new ArgumentException($"Invalid advanced filter -- No fields", nameof(qa));
                    }

                    var op = match.Groups[2].Value;

                    // Validate if the operator is supported.
                    if (!AllOperators.Contains(op))
                    {
                        // Unlike the other errors, the exceptions from here on carry no parameter
                        // name.
                        throw new ArgumentException($"Invalid advanced filter -- Invalid operator: {op}");
                    }

                    // A match always has four groups here because the pattern defines three, so
                    // this count check always passes.
                    if (ThreePartOperators.Contains(op) && match.Groups.Count != 4)
                    {
                        throw new ArgumentException($"Invalid advanced filter -- Expecting 3 parts: {match}");
                    }

                    if (TwoPartOperators.Contains(op))
                    {
                        // Because Groups.Count is always 4, this condition is never true.
                        if (match.Groups.Count != 4 && match.Groups[3].ToString().Length != 0)
                        {
                            throw new ArgumentException($"Invalid advanced filter -- Expecting 2 parts: {match}");
                        }
                    }

                    string[] values = null;
                    if (ThreePartOperators.Contains(op))
                    {
                        // Values are taken without their quotes, for example "'x','y'" gives x and
                        // y.
                        values = GetMatches("\\'([^\\']*)\\'", match.Groups[3].Value);
                    }

                    var advancedFilterExpression = new Expression()
                    {
                        Fields = fields,
                        Op = op,
                        Values = values
                    };

                    andExpressions.Add(advancedFilterExpression);
                }

                // Each top-level group becomes one AND list, and the groups together are ORed.
                advancedFilter._orExpressions.Add(andExpressions);
            }

            return advancedFilter;
        }

        readonly List<List<Expression>> _orExpressions;

        Expression _expressionFluent;
        List<Expression> _andExpressionsFluent;

        /// <summary>
        /// Begins building a new advanced filter expression. Constucting
        /// advanced filter queries using this method is considered as a
        /// "fluent filter".
        ///
        /// CALLS TO THIS METHOD MUST BE COMPLETED WITH TO_STRING!
        /// </summary>
        /// <returns>Fields builder.</returns>
        public static AdvancedFilterFields Create()
        {
            // The returned builder must be finished with ToString, which appends the last pending
            // expression.
            return new AdvancedFilterFields(new AdvancedFilter());
        }

        /// <summary>
        /// Junction expression must complete AND/OR expression and begin a new.
        /// </summary>
        /// <returns>Fields builder.</returns>
        public AdvancedFilterFields AND()
        {
            // The expression built so far joins the current AND list and a fresh expression takes
            // its place.
            _andExpressionsFluent.Add(_expressionFluent);

            _expressionFluent = new Expression();
            return new AdvancedFilterFields(this);
        }

        /// <summary>
        /// Junction expression must complete AND/OR expression and begin a new.
        /// </summary>
        /// <returns>Fields builder.</returns>
        public AdvancedFilterFields OR()
        {
            _andExpressionsFluent.Add(_expressionFluent);

            // The current AND list is closed and added as one OR branch before a new list starts.
            _orExpressions.Add(_andExpressionsFluent);
            _andExpressionsFluent = new List<Expression>();

            _expressionFluent = new Expression();
            return new AdvancedFilterFields(this);
        }

        /// <summary>
        /// Applies this filter by removing any resources for which this filter
        /// does not pass. Useful for client-side filtering.
        /// </summary>
        /// <param name="resources">Resources to be filtered.</param>
        /// <typeparam name="T">Some resource type.</typeparam>
        public void Apply<T>(ref List<T> resources) where T : TqResource
        {
            // Iterates backwards so RemoveAt does not shift the items still to be checked.
            for (int i = resources.Count - 1; i >= 0; --i)
            {
                if (!ResourcePassesFilter(resources[i]))
                {
                    resources.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Returns True if the supplied resource passes this filter. Useful for
        /// client-side processing of an advanced filter query.
        /// </summary>
        public bool ResourcePassesFilter<T>(T resource)
        {
            // An empty filter has no OR branches and rejects every resource.
            foreach (var orExpression in _orExpressions)
            {
                var andResult = true;
                foreach (var andExpression in orExpression)
                {
                    // Every term is evaluated even after one fails; the result is the same as
                    // stopping early.
                    var passesExpression = ResourcePassesExpression(resource, andExpression);
                    andResult = andResult && passesExpression;
                }

                if (andResult)
                {
                    return true;
                }
            }
            return false;
        }

        static bool ResourcePassesExpression<T>(T resource, Expression expression)
        {
            foreach (var field in expression.Fields)
            {
                // Fields are looked up by their System.Text.Json name; an unknown field reads as
                // null, the same as an unset value.
                var value = JsonUtil.GetPropertyValue(resource, field);
                // exists and value is set (i.e. not null)
                if (expression.Op == "exists" && value != null)
                {
                    return true;
                }
                else if (expression.Op == "nexists" && value == null)
                {
                    return true;
                }

                // A null value passes only "ne" here; every other operator moves on to the next
                // field.
                if (value == null)
                {
                    // value isn't set (null) but we're checking for "not equal"
                    // since it isn't set it is not equal by that effect.
                    if (expression.Op == "ne")
                    {
                        return true;
                    }
                }
                else
                {
                    // A parsed "exists" term on a null field, or "nexists" on a set field, has no
                    // values and falls through to the next field.
                    foreach (var val in expression.Values ?? Array.Empty<string>())
                    {
                        // Values are compared by the runtime type of the property, and types other
                        // than bool, long, double and string never match.
                        if (value is bool)
                        {
                            if (expression.Op == "eq" && value as bool? == Convert.ToBoolean(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "ne" && !(value as bool? == Convert.ToBoolean(val, CultureInfo.InvariantCulture)))
                            {
                                return true;
                            }
                        }
                        else if (value is long || value is double)
                        {
                            var numValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                            if (expression.Op == "eq" && numValue == Convert.ToDouble(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "gt" && numValue > Convert.ToDouble(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "gte" && numValue >= Convert.ToDouble(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "lt" && numValue < Convert.ToDouble(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "lte" && numValue <= Convert.ToDouble(val, CultureInfo.InvariantCulture))
                            {
                                return true;
                            }
                            else if (expression.Op == "ne" && !(numValue == Convert.ToDouble(val, CultureInfo.InvariantCulture)))
                            {
                                return true;
                            }
                        }
                        else if (value is string)
                        {
                            // "gt", "gte", "lt" and "lte" never match a string field.
                            if (expression.Op == "eq" && value as string == val)
                            {
                                return true;
                            }
                            else if (expression.Op == "like" && (value as string).ContainsOrdinal(val))
                            {
                                return true;
                            }
                            else if (expression.Op == "likei" && (value as string).ToUpperInvariant().ContainsOrdinal(val.ToUpperInvariant()))
                            {
                                // Both sides are upper-cased with the invariant culture, so the
                                // match ignores case. For example "Smith" matches a value of
                                // "mit".
                                return true;
                            }
                            else if (expression.Op == "ne" && value as string != val)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs at most once; it clears both fluent fields, so later ToString calls do not append
        /// the expression again.
        /// </summary>
        void CompleteFluentCreation()
        {
            // Finish any pending fluent expression and clear the fluent state.
            if (_expressionFluent != null && _andExpressionsFluent != null)
            {
                _andExpressionsFluent.Add(_expressionFluent);
                _orExpressions.Add(_andExpressionsFluent);

                _expressionFluent = null;
                _andExpressionsFluent = null;
            }
        }

        public override string ToString()
        {
            // ToString also completes the fluent build. Calling AND or OR after ToString hits the
            // null fluent fields and throws.
            CompleteFluentCreation();

            var sb = new StringBuilder();

            foreach (var orExpression in _orExpressions)
            {
                foreach (var andExpression in orExpression)
                {
                    sb.Append(andExpression.ToString());
                    // IndexOf finds the first equal reference, so an expression object listed
                    // twice would affect where "and" is placed.
                    if (orExpression.IndexOf(andExpression) != orExpression.Count - 1)
                    {
                        // The separators are written with no spaces, as in "(a eq 'x')and(b gt
                        // '1')". The split patterns in Parse rely on this, for example ")or".
                        sb.Append("and");
                    }
                }

                if (_orExpressions.IndexOf(orExpression) != _orExpressions.Count - 1)
                {
                    sb.Append("or");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fluent step that sets the fields of the current expression.
        /// </summary>
        public class AdvancedFilterFields
        {
            internal AdvancedFilterFields(AdvancedFilter advancedFilter)
            {
                _advancedFilter = advancedFilter;
            }

            /// <summary>
            /// Adds 1 or more expression fields e.g. X1, X2 in #{X1, X2 ...}.
            /// </summary>
            /// <param name="fields">List of expression fields.</param>
            /// <returns>Operand actions.</returns>
            public AdvancedFilterOps Fields(params Enum[] fields)
            {
                var expFields = new List<string>();
                foreach (Enum field in fields)
                {
                    // Each field must be an enum member with an EnumMember attribute, such as
                    // TqUsers.Filters, and its Value is used as the JSON field name.
                    expFields.Add(field.GetAttribute<EnumMemberAttribute>().Value);
                }

                _advancedFilter._expressionFluent.Fields = expFields.ToArray();
                return new AdvancedFilterOps(_advancedFilter);
            }

            readonly AdvancedFilter _advancedFilter;
        }

        /// <summary>
        /// Fluent step that sets the operator. EXISTS and NEXISTS return the filter directly
        /// because they take no values.
        /// </summary>
        public class AdvancedFilterOps
        {
            internal AdvancedFilterOps(AdvancedFilter advancedFilter)
            {
                _advancedFilter = advancedFilter;
            }

            public AdvancedFilterValues EQ()
            {
                _advancedFilter._expressionFluent.Op = "eq";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilter EXISTS()
            {
                _advancedFilter._expressionFluent.Op = "exists";
                return _advancedFilter;
            }

            public AdvancedFilterValues GT()
            {
                _advancedFilter._expressionFluent.Op = "gt";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilterValues GTE()
            {
                _advancedFilter._expressionFluent.Op = "gte";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilterValues LTE()
            {
                _advancedFilter._expressionFluent.Op = "lte";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilterValues LT()
            {
                _advancedFilter._expressionFluent.Op = "lt";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilterValues LIKEI()
            {
                _advancedFilter._expressionFluent.Op = "likei";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilterValues NE()
            {
                _advancedFilter._expressionFluent.Op = "ne";
                return new AdvancedFilterValues(_advancedFilter);
            }

            public AdvancedFilter NEXISTS()
            {
                _advancedFilter._expressionFluent.Op = "nexists";
                return _advancedFilter;
            }

            readonly AdvancedFilter _advancedFilter;
        }

        /// <summary>
        /// Fluent step that sets the values of the current expression.
        /// </summary>
        public class AdvancedFilterValues
        {
            internal AdvancedFilterValues(AdvancedFilter advancedFilter)
            {
                _advancedFilter = advancedFilter;
            }

            /// <summary>
            /// List (0..1 or more) values associated with expression e.g. X in #{F1 F2 F3 ... X1, X2 ...}.
            /// </summary>
            /// <param name="values">Value to compare against.</param>
            /// <returns>Advanced filter class reference.</returns>
            public AdvancedFilter Values(params string[] values)
            {
                // The caller's array is stored as it is, with no copy made.
                _advancedFilter._expressionFluent.Values = values;
                return this._advancedFilter;
            }

            readonly AdvancedFilter _advancedFilter;
        }
    }
}
