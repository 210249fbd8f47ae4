/*
 * Stand-in for the Windows "user32.dll" under Mono on Linux (built as libuser32.so).
 *
 * SendMessage / PostMessage hand the message to Mono's own Windows Forms message layer
 * (the internal static System.Windows.Forms.XplatUI.SendMessage / PostMessage), so the
 * target window's WndProc receives it as it would on Windows. SendMessage to a window of
 * another thread runs XplatUI.SendMessage on that window's thread (Control.Invoke) and waits
 * for the WndProc result, as Windows does (XplatUI.SendMessage alone would return 0 at once).
 * The Mono embedding API is looked up at run time with dlsym, so the library has no link-time
 * tie to libmono; threads unknown to Mono are attached to the root domain.
 * RegisterHotKey / UnregisterHotKey / GetClassLong / SetClassLong only let the calls succeed.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>

typedef void MonoDomain;
typedef void MonoThread;
typedef void MonoImage;
typedef void MonoClass;
typedef void MonoType;
typedef void MonoMethod;
typedef void MonoObject;
typedef void MonoArray;

static MonoDomain *(*p_mono_get_root_domain)(void);
static MonoDomain *(*p_mono_domain_get)(void);
static MonoThread *(*p_mono_thread_attach)(MonoDomain *);
static MonoImage *(*p_mono_image_loaded)(const char *);
static MonoImage *(*p_mono_get_corlib)(void);
static MonoClass *(*p_mono_class_from_name)(MonoImage *, const char *, const char *);
static MonoMethod *(*p_mono_class_get_method_from_name)(MonoClass *, const char *, int);
static MonoType *(*p_mono_class_get_type)(MonoClass *);
static MonoObject *(*p_mono_type_get_object)(MonoDomain *, MonoType *);
static MonoObject *(*p_mono_method_get_object)(MonoDomain *, MonoMethod *, MonoClass *);
static MonoClass *(*p_mono_get_intptr_class)(void);
static MonoClass *(*p_mono_get_object_class)(void);
static MonoObject *(*p_mono_value_box)(MonoDomain *, MonoClass *, void *);
static MonoArray *(*p_mono_array_new)(MonoDomain *, MonoClass *, uintptr_t);
static char *(*p_mono_array_addr_with_size)(MonoArray *, int, uintptr_t);
static void (*p_mono_gc_wbarrier_set_arrayref)(MonoArray *, void *, MonoObject *);
static MonoObject *(*p_mono_runtime_invoke)(MonoMethod *, void *, void **, MonoObject **);
static void *(*p_mono_object_unbox)(MonoObject *);

static MonoMethod *send_method;      /* static IntPtr XplatUI.SendMessage(IntPtr, Msg, IntPtr, IntPtr) */
static MonoMethod *post_method;      /* static bool XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr) */
static MonoClass *msg_class;         /* System.Windows.Forms.Msg (int enum) */
static MonoClass *delegate_class;    /* XplatUIX11.WndProcDelegate: IntPtr (IntPtr, Msg, IntPtr, IntPtr) */
static MonoMethod *from_handle;      /* static Control Control.FromHandle(IntPtr) */
static MonoMethod *invoke_required;  /* bool Control.InvokeRequired { get; } */
static MonoMethod *control_invoke;   /* object Control.Invoke(Delegate, object[]) */
static MonoMethod *create_delegate;  /* static Delegate Delegate.CreateDelegate(Type, MethodInfo) */
static int methods_ready;
static pthread_once_t api_once = PTHREAD_ONCE_INIT;
static pthread_mutex_t methods_lock = PTHREAD_MUTEX_INITIALIZER;

static void load_api(void)
{
	p_mono_get_root_domain = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
	p_mono_domain_get = dlsym(RTLD_DEFAULT, "mono_domain_get");
	p_mono_thread_attach = dlsym(RTLD_DEFAULT, "mono_thread_attach");
	p_mono_image_loaded = dlsym(RTLD_DEFAULT, "mono_image_loaded");
	p_mono_get_corlib = dlsym(RTLD_DEFAULT, "mono_get_corlib");
	p_mono_class_from_name = dlsym(RTLD_DEFAULT, "mono_class_from_name");
	p_mono_class_get_method_from_name = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	p_mono_class_get_type = dlsym(RTLD_DEFAULT, "mono_class_get_type");
	p_mono_type_get_object = dlsym(RTLD_DEFAULT, "mono_type_get_object");
	p_mono_method_get_object = dlsym(RTLD_DEFAULT, "mono_method_get_object");
	p_mono_get_intptr_class = dlsym(RTLD_DEFAULT, "mono_get_intptr_class");
	p_mono_get_object_class = dlsym(RTLD_DEFAULT, "mono_get_object_class");
	p_mono_value_box = dlsym(RTLD_DEFAULT, "mono_value_box");
	p_mono_array_new = dlsym(RTLD_DEFAULT, "mono_array_new");
	p_mono_array_addr_with_size = dlsym(RTLD_DEFAULT, "mono_array_addr_with_size");
	p_mono_gc_wbarrier_set_arrayref = dlsym(RTLD_DEFAULT, "mono_gc_wbarrier_set_arrayref");
	p_mono_object_unbox = dlsym(RTLD_DEFAULT, "mono_object_unbox");
	p_mono_runtime_invoke = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
}

/* Attaches the calling thread to the runtime if needed and finds the managed methods once. */
static int prepare(void)
{
	pthread_once(&api_once, load_api);
	if (p_mono_runtime_invoke == NULL)
		return 0;

	/* Threads that came from managed code already have a domain; foreign threads get the root one. */
	if (p_mono_domain_get() == NULL)
		p_mono_thread_attach(p_mono_get_root_domain());

	if (!__atomic_load_n(&methods_ready, __ATOMIC_ACQUIRE)) {
		pthread_mutex_lock(&methods_lock);
		MonoImage *image = methods_ready ? NULL : p_mono_image_loaded("System.Windows.Forms");
		if (image != NULL) {
			MonoClass *xplatui = p_mono_class_from_name(image, "System.Windows.Forms", "XplatUI");
			MonoClass *control = p_mono_class_from_name(image, "System.Windows.Forms", "Control");
			MonoClass *delegate = p_mono_class_from_name(p_mono_get_corlib(), "System", "Delegate");
			send_method = p_mono_class_get_method_from_name(xplatui, "SendMessage", 4);
			post_method = p_mono_class_get_method_from_name(xplatui, "PostMessage", 4);
			msg_class = p_mono_class_from_name(image, "System.Windows.Forms", "Msg");
			delegate_class = p_mono_class_from_name(image, "System.Windows.Forms", "XplatUIX11/WndProcDelegate");
			from_handle = p_mono_class_get_method_from_name(control, "FromHandle", 1);
			invoke_required = p_mono_class_get_method_from_name(control, "get_InvokeRequired", 0);
			control_invoke = p_mono_class_get_method_from_name(control, "Invoke", 2);
			create_delegate = p_mono_class_get_method_from_name(delegate, "CreateDelegate", 2);
			if (send_method && post_method && msg_class && delegate_class && from_handle && invoke_required
			    && control_invoke && create_delegate)
				__atomic_store_n(&methods_ready, 1, __ATOMIC_RELEASE);
		}
		pthread_mutex_unlock(&methods_lock);
	}
	return __atomic_load_n(&methods_ready, __ATOMIC_ACQUIRE);
}

/* Runs XplatUI.SendMessage through Control.Invoke on the thread that owns the control's window. */
static MonoObject *invoke_on_owner(MonoObject *control, intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam,
				   MonoObject **exc)
{
	MonoDomain *domain = p_mono_domain_get();
	void *create_args[2] = {
		p_mono_type_get_object(domain, p_mono_class_get_type(delegate_class)),
		p_mono_method_get_object(domain, send_method, NULL),
	};
	MonoObject *delegate = p_mono_runtime_invoke(create_delegate, NULL, create_args, exc);
	if (*exc != NULL)
		return NULL;

	MonoObject *boxes[4] = {
		p_mono_value_box(domain, p_mono_get_intptr_class(), &hwnd),
		p_mono_value_box(domain, msg_class, &msg),
		p_mono_value_box(domain, p_mono_get_intptr_class(), &wparam),
		p_mono_value_box(domain, p_mono_get_intptr_class(), &lparam),
	};
	MonoArray *array = p_mono_array_new(domain, p_mono_get_object_class(), 4);
	for (int i = 0; i < 4; i++)
		p_mono_gc_wbarrier_set_arrayref(array, p_mono_array_addr_with_size(array, sizeof(void *), i), boxes[i]);

	void *invoke_args[2] = { delegate, array };
	return p_mono_runtime_invoke(control_invoke, control, invoke_args, exc);
}

/* int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam): returns the WndProc result (m.Result). */
int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
	if (!prepare())
		return 0;
	intptr_t hwnd = (intptr_t)hWnd;
	int32_t msg = Msg;
	intptr_t wparam = wParam;
	intptr_t lparam = lParam;
	MonoObject *exc = NULL;
	MonoObject *result;

	void *from_handle_args[1] = { &hwnd };
	MonoObject *control = p_mono_runtime_invoke(from_handle, NULL, from_handle_args, &exc);
	MonoObject *required = (exc == NULL && control != NULL) ? p_mono_runtime_invoke(invoke_required, control, NULL, &exc) : NULL;
	if (exc != NULL)
		return 0;
	if (required != NULL && *(uint8_t *)p_mono_object_unbox(required)) {
		result = invoke_on_owner(control, hwnd, msg, wparam, lparam, &exc);
	} else {
		void *args[4] = { &hwnd, &msg, &wparam, &lparam };
		result = p_mono_runtime_invoke(send_method, NULL, args, &exc);
	}
	if (exc != NULL || result == NULL)
		return 0;
	return (int)*(intptr_t *)p_mono_object_unbox(result);
}

/* int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam): queues the message; nonzero on success. */
int PostMessage(void *hWnd, int Msg, int wParam, int lParam)
{
	if (!prepare())
		return 0;
	intptr_t hwnd = (intptr_t)hWnd;
	int32_t msg = Msg;
	intptr_t wparam = wParam;
	intptr_t lparam = lParam;
	void *args[4] = { &hwnd, &msg, &wparam, &lparam };
	MonoObject *exc = NULL;
	MonoObject *result = p_mono_runtime_invoke(post_method, NULL, args, &exc);
	if (exc != NULL || result == NULL)
		return 0;
	return *(uint8_t *)p_mono_object_unbox(result) != 0;
}

/* bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk) */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
	return 1;
}

/* bool UnregisterHotKey(IntPtr hWnd, int id) */
int UnregisterHotKey(void *hWnd, int id)
{
	return 1;
}

/* int GetClassLong(IntPtr hwnd, int nIndex) */
int GetClassLong(void *hwnd, int nIndex)
{
	return 0;
}

/* int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong): returns the previous value. */
int SetClassLong(void *hwnd, int nIndex, int dwNewLong)
{
	return 0;
}
