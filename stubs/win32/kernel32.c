/* Stand-in for the Windows kernel32.dll entry point flickfetch.exe imports (SetThreadExecutionState,
 * which keeps Windows awake), built as libkernel32.dll.so beside it so Mono loads it: it does nothing
 * and returns 0, as Windows does when the call fails. */
#include <stdint.h>

uint32_t SetThreadExecutionState(uint32_t flags) { return 0; }
