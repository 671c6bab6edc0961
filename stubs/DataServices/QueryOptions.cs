// Part of the System.Data.Services stand-in: the $filter expressions that the project's clients send,
// comparisons with eq and ge joined by and, in parentheses or not, over property names and string,
// integer and M-suffixed decimal literals.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace System.Data.Services
{
    internal class QueryOptions
    {
        private readonly List<string> tokens = new List<string>();
        private readonly ParameterExpression it;
        private int position;

        public QueryOptions(string filter, ParameterExpression it)
        {
            this.it = it;
            foreach (Match match in Regex.Matches(filter, @"'(?:[^']|'')*'|[()]|[^\s()]+"))
                this.tokens.Add(match.Value);
        }

        public Expression ParseFilter()
        {
            Expression filter = this.ParseAnd();
            if (this.position < this.tokens.Count)
                throw new DataServiceException(400, "Syntax error at '" + this.tokens[this.position] + "' in $filter.");
            return filter;
        }

        private Expression ParseAnd()
        {
            Expression left = this.ParseComparison();
            while (this.Accept("and"))
                left = Expression.AndAlso(left, this.ParseComparison());
            return left;
        }

        /// <summary>
        /// Only eq and ge are read here, joined by and. The library's $filter also has ne, gt, lt,
        /// le, or, not and arithmetic operators; in this stub those end in a 400 syntax error or a
        /// missing ')' error.
        /// </summary>
        private Expression ParseComparison()
        {
            Expression left = this.ParsePrimary();
            if (this.Accept("eq"))
                return Compare(ExpressionType.Equal, left, this.ParsePrimary());
            if (this.Accept("ge"))
                return Compare(ExpressionType.GreaterThanOrEqual, left, this.ParsePrimary());
            return left;
        }

        private Expression ParsePrimary()
        {
            if (this.position == this.tokens.Count)
                throw new DataServiceException(400, "Unexpected end of $filter.");
            string token = this.tokens[this.position++];
            if (token == "(")
            {
                Expression inner = this.ParseAnd();
                if (!this.Accept(")"))
                    throw new DataServiceException(400, "Missing ')' in $filter.");
                return inner;
            }
            return token[0] == '\'' || char.IsDigit(token[0]) || token[0] == '-' ? (Expression)Literal(token) : Expression.Property(this.it, token);
        }

        private bool Accept(string token)
        {
            if (this.position == this.tokens.Count || this.tokens[this.position] != token)
                return false;
            this.position++;
            return true;
        }

        /// <summary>
        /// A quoted string ('' for a quote), a decimal with an M suffix or a point, or an integer.
        /// </summary>
        public static ConstantExpression Literal(string token)
        {
            if (token.Length > 1 && token[0] == '\'' && token[token.Length - 1] == '\'')
                return Expression.Constant(token.Substring(1, token.Length - 2).Replace("''", "'"));
            if (token.EndsWith("M", StringComparison.OrdinalIgnoreCase) || token.Contains("."))
                return Expression.Constant(decimal.Parse(token.TrimEnd('M', 'm'), NumberStyles.Number, CultureInfo.InvariantCulture));
            return Expression.Constant(long.Parse(token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Compares a property with a literal, the literal taking the property's type.
        /// </summary>
        public static Expression Compare(ExpressionType comparison, Expression left, Expression right)
        {
            if (left is ConstantExpression && !(right is ConstantExpression))
                left = ConvertTo((ConstantExpression)left, right.Type);
            else if (right is ConstantExpression && !(left is ConstantExpression))
                right = ConvertTo((ConstantExpression)right, left.Type);
            return Expression.MakeBinary(comparison, left, right);
        }

        private static Expression ConvertTo(ConstantExpression literal, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            return Expression.Constant(Convert.ChangeType(literal.Value, target, CultureInfo.InvariantCulture), type);
        }
    }
}
