/* Stand-in for the CD drive behind winmm.dll's mciSendString, a Windows device API: a virtual
   drive that keeps its door state. The two door commands set it and return 0; any other command
   returns MCIERR_UNRECOGNIZED_COMMAND. Each command and the new door state go to standard error,
   and also to the file that the environment variable WINMM_LOG names, when it is set. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261

static int door_open;

static void log_to(FILE *stream, const char *command)
{
    fprintf(stream, "winmm stand-in: %s -> door %s\n", command, door_open ? "open" : "closed");
}

int mciSendString(const char *command, char *buffer, int buffer_size, void *callback)
{
    int result = 0;
    const char *log_name = getenv("WINMM_LOG");
    FILE *log;

    if (strcmp(command, "set CDAudio door open") == 0)
        door_open = 1;
    else if (strcmp(command, "set CDAudio door closed") == 0)
        door_open = 0;
    else
        result = MCIERR_UNRECOGNIZED_COMMAND;

    log_to(stderr, command);
    if (log_name != NULL && (log = fopen(log_name, "a")) != NULL)
    {
        log_to(log, command);
        fclose(log);
    }
    return result;
}
