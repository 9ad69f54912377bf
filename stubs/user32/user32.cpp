// Stand-in for the two functions of Windows' user32.dll that the program imports itself: RegisterHotKey and
// UnregisterHotKey (Mono's Windows Forms has no global hot keys). Built by the build into libuser32.so and
// mapped by the dllmap in the program's App.config. It keeps the registered (window, id) pairs; no key press
// reaches the program through it.
#include <set>
#include <utility>

static std::set<std::pair<void*, int> > hotkeys;

extern "C" int RegisterHotKey(void* hWnd, int id, int modifiers, int vk)
{
    return hotkeys.insert(std::make_pair(hWnd, id)).second ? 1 : 0;
}

extern "C" int UnregisterHotKey(void* hWnd, int id)
{
    return hotkeys.erase(std::make_pair(hWnd, id)) ? 1 : 0;
}
