// Stand-in for alarmClock.exe, the maker's separate reminder program (备忘), see AlarmForm.cs. This native
// launcher is what charger starts and what its exit kills by the process name "alarmClock" (a program run
// by mono would be named mono-sgen): it runs "mono alarmClockWindow.exe" from its own folder, and that window
// goes away when the launcher is killed.
#include <limits.h>
#include <signal.h>
#include <string>
#include <sys/prctl.h>
#include <sys/wait.h>
#include <unistd.h>

int main()
{
    char self[PATH_MAX];
    ssize_t n = readlink("/proc/self/exe", self, sizeof(self) - 1);
    if (n <= 0)
    {
        return 1;
    }
    self[n] = 0;
    std::string window = std::string(self).substr(0, std::string(self).rfind('/') + 1) + "alarmClockWindow.exe";
    pid_t child = fork();
    if (child == 0)
    {
        prctl(PR_SET_PDEATHSIG, SIGKILL);
        execlp("mono", "mono", window.c_str(), (char*)0);
        return 1;
    }
    int status = 0;
    waitpid(child, &status, 0);
    return 0;
}
