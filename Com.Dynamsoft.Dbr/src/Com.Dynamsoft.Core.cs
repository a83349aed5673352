// The Java package com.dynamsoft.core: none of its types is bound here; declared so that the
// "using Com.Dynamsoft.Core;" lines resolve.
namespace Com.Dynamsoft.Core {
}
