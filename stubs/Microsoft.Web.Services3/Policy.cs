// Stands in for Microsoft WSE 3.0 (Microsoft.Web.Services3), which no package registry serves.
// Holds only what the library calls: a policy, its assertions and the filter creation context.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

namespace Microsoft.Web.Services3.Design
{
	/// <summary>The assertions a WebServicesClientProtocol applies to each call, in order.</summary>
	public class Policy
	{
		private readonly Collection<PolicyAssertion> mAssertions = new Collection<PolicyAssertion>();

		public Policy(params PolicyAssertion[] assertions)
		{
			foreach (PolicyAssertion assertion in assertions)
				mAssertions.Add(assertion);
		}

		public Collection<PolicyAssertion> Assertions
		{
			get { return mAssertions; }
		}
	}

	/// <summary>Makes the filters that handle one message; a null filter leaves the message alone.</summary>
	public abstract class PolicyAssertion
	{
		public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
		public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
		public abstract IEnumerable<KeyValuePair<string, Type>> GetExtensions();
		public abstract void ReadXml(XmlReader reader, IDictionary<string, Type> extensions);
	}

	/// <summary>What a filter is made for: the client call it will handle.</summary>
	public class FilterCreationContext
	{
		public FilterCreationContext(WebServicesClientProtocol client)
		{
			Client = client;
		}

		public WebServicesClientProtocol Client { get; private set; }
	}
}
