/* Stand-in for the one Windows call that WriteRedirectInfo makes: the DLL search path has nothing
 * to change on Linux, so SetDllDirectory only reports success. */
int SetDllDirectory(const char *pathName)
{
    return 1;
}
