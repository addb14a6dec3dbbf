/*
 * Makes a test pass only when it throws an exception of an expected type. The attribute wraps the
 * test's command in another command that runs it, catches whatever escapes, and sets the test
 * result from the type it caught.
 */
using System;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

namespace NUnit.Framework
{
	/// <summary>
	/// The NUnit 2 [ExpectedException] that the first commit's tests use: the test passes only
	/// when it throws an exception of the given type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
	{
		private Type expectedExceptionType;

		public ExpectedExceptionAttribute(Type type)
		{
			expectedExceptionType = type;
		}

		public TestCommand Wrap(TestCommand command)
		{
			return new ExpectedExceptionCommand(command, expectedExceptionType);
		}

		private class ExpectedExceptionCommand : DelegatingTestCommand
		{
			private Type expectedType;

			public ExpectedExceptionCommand(TestCommand innerCommand, Type expectedType) : base(innerCommand)
			{
				this.expectedType = expectedType;
			}

			public override TestResult Execute(TestExecutionContext context)
			{
				Type caughtType = null;
				try
				{
					innerCommand.Execute(context);
				}
				catch (Exception ex)
				{
					// The test method's own exception can arrive wrapped in an NUnitException, so
					// its inner exception is the one that gets compared.
					if (ex is NUnitException)
						ex = ex.InnerException;
					caughtType = ex.GetType();
				}
				// Only the exact type passes. A subclass of the expected type fails with a message
				// that names both types.
				if (caughtType == expectedType)
					context.CurrentResult.SetResult(ResultState.Success);
				else if (caughtType != null)
					context.CurrentResult.SetResult(ResultState.Failure, "Expected " + expectedType.Name + " but got " + caughtType.Name);
				else if (context.CurrentResult.ResultState == ResultState.Success)
					context.CurrentResult.SetResult(ResultState.Failure, "Expected " + expectedType.Name + " but no exception was thrown");
				return context.CurrentResult;
			}
		}
	}
}
