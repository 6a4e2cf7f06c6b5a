# Debian's pyftpdlib on 127.0.0.1:21 with the account FtpUtil's default overloads name, serving the
# folder given. Sessions start in binary mode, as many servers' do: Mono's FtpWebRequest asks SIZE
# without sending TYPE I first, and pyftpdlib refuses SIZE in ASCII mode.
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class BinaryHandler(FTPHandler):
    def __init__(self, *args, **kwargs):
        FTPHandler.__init__(self, *args, **kwargs)
        self._current_type = 'i'


authorizer = DummyAuthorizer()
authorizer.add_user('ftpuser', '<ftp-password>', sys.argv[1], perm='elradfmw')
BinaryHandler.authorizer = authorizer
FTPServer(('127.0.0.1', 21), BinaryHandler).serve_forever()
