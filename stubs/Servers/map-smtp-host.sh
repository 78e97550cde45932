#!/bin/sh
# Stand-in support for the SMTP server: EmailSender names smtp.gmail.com, so point that name at the
# local SMTP replacement (run as root).
grep -qx '127.0.0.1 smtp.gmail.com' /etc/hosts || echo '127.0.0.1 smtp.gmail.com' >> /etc/hosts
