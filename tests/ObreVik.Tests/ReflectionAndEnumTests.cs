/*
 * Uses a private enum and framework types to check that TypeIsSubclassOf is true only for a strict
 * base class, not for the type itself or an interface it implements, and that GetAttribute reads
 * an attribute from an enum member.
 */
using System;
using System.ComponentModel;

using Xunit;

namespace ObreVik.Tests
{
    public class ReflectionAndEnumTests
    {
        private enum Sample
        {
            [Description("first")]
            First,
            Second,
        }

        [Fact]
        public void TypeIsSubclassOf_IsTrueForADerivedType()
        {
            Assert.True(Reflection.TypeIsSubclassOf(typeof(ArgumentNullException), typeof(Exception)));
        }

        [Fact]
        public void TypeIsSubclassOf_IsFalseForTheSameTypeAndAnInterface()
        {
            Assert.False(Reflection.TypeIsSubclassOf(typeof(Exception), typeof(Exception)));
            Assert.False(Reflection.TypeIsSubclassOf(typeof(string), typeof(IComparable)));
        }

        [Fact]
        public void GetAttribute_ReturnsTheMembersAttribute()
        {
            Assert.Equal("first", Sample.First.GetAttribute<DescriptionAttribute>().Description);
        }

        [Fact]
        public void GetAttribute_IsNullForAMemberWithout()
        {
            Assert.Null(Sample.Second.GetAttribute<DescriptionAttribute>());
            // 5 names no member of Sample, yet the lookup must still return null instead of
            // throwing.
            Assert.Null(((Sample)5).GetAttribute<DescriptionAttribute>());
        }
    }
}
