/*
 * Stand-in for kernel32.dll under Mono: SetThreadExecutionState, which PowerMng P/Invokes to keep
 * the computer awake while signed in. Mono's own config sends kernel32.dll to the runtime, which lacks it.
 */
#include <stdint.h>

typedef uint32_t EXECUTION_STATE;

#define ES_CONTINUOUS 0x80000000u

/* Each thread's request, as on Windows; a thread starts with no requirement in force. */
static __thread EXECUTION_STATE state = ES_CONTINUOUS;

/* Returns the previous state; only an ES_CONTINUOUS call changes the request that stays in force. */
EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags)
{
    EXECUTION_STATE previous = state;
    if (esFlags & ES_CONTINUOUS)
        state = esFlags;
    return previous;
}
