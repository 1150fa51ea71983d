# Placeholder: stands for the translated script auditorium.rpy.
